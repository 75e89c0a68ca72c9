/*
 * Defines the serializable settings of an email connection (server, security, credentials,
 * Exchange and proxy options) and an email trigger that adds a polling interval, a filter type and
 * a list of filters. EmailFilterEx converts a single filter to and from a "#"-delimited text form
 * of field name, operator and value, doubling any "#" in the value so it can be split apart again.
 * A filter with a blank value becomes an empty string, and parsing blank text returns null. Parsed
 * filters get a fresh ID and no trigger ID, because only name, operator and value are stored in
 * the text.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace AutoMate.Constructs.v11
{
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("30342AD6-AB6E-449F-AE38-B3E98AD1CB67")]
    public class EmailConstruct : TriggerConstruct
    {
        #region Public Properties...

        [DataMember]
        public ConnectionType ConnectionType { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public GetEmailProtocol ProtocolType { get; set; }

        [DataMember]
        public HttpProtocol HttpProtocol { get; set; }

        [DataMember]
        public bool UseHTTP { get; set; }

        [DataMember]
        public string Server { get; set; }

        [DataMember]
        public string Port { get; set; }

        [DataMember]
        public Security Security { get; set; }

        [DataMember]
        public string Certificate { get; set; }

        [DataMember]
        public string CertificatePath { get; set; }

        [DataMember]
        public string Passphrase { get; set; }

        [DataMember]
        public bool IgnoreCertificate { get; set; }

        [DataMember]
        public WebDavAuthentication WebDavAuthentication { get; set; }

        [DataMember]
        public string MailBoxURL { get; set; }

        [DataMember]
        public bool HasMailBoxURL { get; set; }

        [DataMember]
        public string AuthType { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string DomainName { get; set; }

        [DataMember]
        public bool UseNTLM { get; set; }

        [DataMember]
        public bool UseForm { get; set; }

        [DataMember]
        public bool AutoDiscover { get; set; }

        [DataMember]
        public bool EWSUseDefault { get; set; }

        [DataMember]
        public string ExternalEWSUrl { get; set; }

        [DataMember]
        public string ExchangeVersion { get; set; }

        [DataMember]
        public string AuthenticationType { get; set; }

        [DataMember]
        public bool AllowRedirection { get; set; }

        [DataMember]
        public string CurrentFolder { get; set; }

        [DataMember]
        public bool Impersonate { get; set; }

        [DataMember]
        public ProxyType ProxyType { get; set; }

        [DataMember]
        public string ProxyServer { get; set; }

        [DataMember]
        public string ProxyPort { get; set; }

        [DataMember]
        public string ProxyUserName { get; set; }

        [DataMember]
        public string ProxyPassword { get; set; }

        [DataMember]
        public bool UseAutoDiscovery { get; set; }

        [DataMember]
        public bool IgnoreServerCertificate { get; set; }
        
        [DataMember]
        public string UserAgent { get; set; }

        [DataMember]
        public string TenantId { get; set; }

        [DataMember]
        public string ClientId { get; set; }

        [DataMember]
        public string ClientSecret { get; set; }

        #endregion Public Properties...
    }

    [DataContract]
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("30A7FBF9-FE55-40A0-B34D-D32C0D26930D")]
    public class EmailFilter
    {
        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public string EmailTriggerID { get; set; }

        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public string FieldValue { get; set; }

        [DataMember]
        public string Operator { get; set; }

        /// <summary>
        /// Each new filter gets its own ID; DataContract deserialization does not run constructors,
        /// so a deserialized filter keeps the ID from the data.
        /// </summary>
        public EmailFilter()
        {
            ID = ObjectConstruct.GenerateID();

        }
    }

    public static class EmailFilterEx
    {
        private const string Delimiter = "#";

        /// <summary>
        /// Produces "Name#Operator#Value" with only the value escaped. For example, Subject,
        /// Contains and "a#b" give "Subject#Contains#a##b". A "#" inside the name or operator adds
        /// pieces, and ToEmailFilter then returns null.
        /// </summary>
        public static string ToAmlString(this EmailFilter filter)
        {
            if (string.IsNullOrWhiteSpace(filter.FieldValue))
                return string.Empty;
            else
            {
                var fieldValue = filter.FieldValue.Replace(Delimiter, Delimiter + Delimiter);

                return $"{filter.FieldName}{Delimiter}{filter.Operator}{Delimiter}{fieldValue}";
            }

        }

        public static EmailFilter ToEmailFilter(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            else
            {
                // Escaped "##" pairs are replaced by NUL temporarily so the split ignores them; a
                // NUL in the input would come back as "#". Pairs are taken from the right, so a
                // value that starts with "#" leaves the delimiter before it single.
                value = Regex.Replace(value, Delimiter + Delimiter, "\0", RegexOptions.RightToLeft);

                // RemoveEmptyEntries drops empty pieces, so a leading or trailing delimiter does
                // not change the count.
                var split = value.Split(new[] { Delimiter }, StringSplitOptions.RemoveEmptyEntries);

                // Anything other than exactly name, operator and value is rejected as null.
                if (split.Length != 3)
                    return null;

                // Turns the NUL placeholders back into "#": "Subject#Contains#a\0b" yields the
                // value "a#b".
                split = split.Select(s => s.Replace("\0", Delimiter)).ToArray();

                return new EmailFilter
                {
                    FieldName = split[0],
                    FieldValue = split[2],
                    Operator = split[1],
                };
            }
        }
    }

    [DataContract]
    [XmlInclude(typeof(EmailFilter))]
    [KnownType(typeof(EmailFilter))]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("BBC45F5F-0257-45E7-AEAE-BC92A8B85291")]
    public class EmailTriggerConstruct : EmailConstruct
    {
        #region Public Properties...

        [DataMember]
        public int PollingInterval { get; set; }

        [DataMember]
        public EmailFilterType EmailFilterType { get; set; }

        [DataMember]
        public ObservableCollection<EmailFilter> EmailFilters { get; set; }

        /// <summary>
        /// These defaults apply to new triggers only, since deserialization skips constructors. The
        /// filter collection starts empty, so filters can be added without a null check.
        /// </summary>
        public EmailTriggerConstruct()
        {
            m_TriggerType = TriggerType.Email;
            EmailFilters = new ObservableCollection<EmailFilter>();
            CurrentFolder = "Inbox";
            AuthType = "Auto";
            EmailFilterType = EmailFilterType.Received;
            PollingInterval = 10;
            ProtocolType = GetEmailProtocol.EWS;
        }

        /// <summary>
        /// Returns a fixed label that does not depend on the trigger's settings.
        /// </summary>
        public override string GetDescription()
        {

            return "Email Trigger";
        }

        #endregion
    }
}
