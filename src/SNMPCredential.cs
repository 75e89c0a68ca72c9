/*
 * Data contract holding SNMP user credentials: an ID, a user, authentication and privacy
 * passwords, and the chosen encryption and authentication algorithms. Strings start empty and the
 * algorithms start at NoEncryption and Any. The constructor gives each new instance a braced GUID
 * as its ID. The class is exposed to COM under a fixed GUID.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11
{
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("093CFDC9-E811-4A46-A97F-00F327329AF9")]
    public class SNMPCredential
	{
		[DataMember]
		public string ID {
			get { return this.m_ID; }
			set { this.m_ID = value;} }

		private string m_ID = string.Empty;

		[DataMember]
		public string User {
			get { return this.m_User; }
			set { this.m_User = value;} }

		private string m_User = string.Empty;

		[DataMember]
		public string AuthenticationPassword {
			get { return this.m_AuthenticationPassword; }
			set { this.m_AuthenticationPassword = value; } }

		private string m_AuthenticationPassword = string.Empty;

		[DataMember]
		public string PrivacyPassword {
			get { return this.m_PrivacyPassword; }
			set { this.m_PrivacyPassword = value; } }

		private string m_PrivacyPassword = string.Empty;

		[DataMember]
		public EncryptionAlgorithms EncryptionAlgorithm {
			get { return this.m_EncryptionAlgorithm; }
			set { this.m_EncryptionAlgorithm = value; } }

		private EncryptionAlgorithms m_EncryptionAlgorithm = EncryptionAlgorithms.NoEncryption;

		[DataMember]
		public AuthenticationAlgorithms AuthenticationAlgorithm {
			get { return this.m_AuthenticationAlgorithm; }
			set { this.m_AuthenticationAlgorithm = value; } }

		private AuthenticationAlgorithms m_AuthenticationAlgorithm =
			AuthenticationAlgorithms.Any;

		public SNMPCredential ()
		{
			// Guid.ToString() gives the hyphenated 36-character form, so the ID is 38 characters
			// long, shaped like {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}. DataContractSerializer
			// runs neither constructors nor field initializers, so deserialized instances take
			// every value from the data.
			this.m_ID = "{" + Guid.NewGuid().ToString() + "}";
		}
	}
}
