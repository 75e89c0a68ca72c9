/*
 * Holds the settings for one vault connection and converts them to and from JSON with
 * Newtonsoft.Json. DeserializeObject accepts either an encrypted string or plain JSON and decrypts
 * only the first before parsing. SerializeObject writes plain JSON and applies no encryption, so
 * callers that need an encrypted form must encrypt its output themselves.
 */
using AutoMate.Constructs.v11.Constructs.General;
using AutoMate.Utilities.v11;
using Automate.Resources.Constructs;
using Newtonsoft.Json;
using System;
using System.Security.Cryptography.X509Certificates;

namespace AutoMate.Constructs.v11.Constructs.CredentialsConnections
{
    public class CyberArkConnectionConstruct
    {
        public string EndPoint { get; set; }
        /// <summary>
        /// Kept as a string, so JSON carries it as text and no numeric range is checked here.
        /// </summary>
        public string Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string APPID { get; set; }
        public string RestService { get; set; }
        public string SafeName { get; set; }
        public string FolderPath { get; set; }
        public bool UseCertificate { get; set; }
        public StoreLocation CertStoreLocation { get; set; }
        public StoreName CertStoreName { get; set; }
        public X509FindType CertSearchType { get; set; }
        public String CertSearchValue { get; set; }
        public string TimeOut { get; set; }
        public static CyberArkConnectionConstruct DeserializeObject(string authorizationInformation)
        {
            string authInfo = String.Empty;
            // The check lets one entry point read both encrypted and unencrypted stored values.
            if (authorizationInformation.IsStringEncryptedWithMostAdvanced())
                authInfo = authorizationInformation.DecryptWithMostAdvanced();
            else
                authInfo = authorizationInformation;

            // Properties absent from the JSON keep their defaults, and malformed JSON makes this
            // call throw.
            return JsonConvert.DeserializeObject<CyberArkConnectionConstruct>(authInfo);
        }

        public static string SerializeObject(CyberArkConnectionConstruct cyberArkConnectionConstruct)
        {
            string serializedConstruct = String.Empty;
            // A null construct gives an empty string rather than the JSON literal null.
            if (cyberArkConnectionConstruct != null)
                serializedConstruct = JsonConvert.SerializeObject(cyberArkConnectionConstruct);

            return serializedConstruct;
        }
    }
}
