using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
	/// <summary>
	/// The secrets of the email server that the configuration uses; TransportHelper encrypts and
	/// decrypts each of them.
	/// </summary>
	[DataContract]
	public class EmailServerConstruct : ObjectConstruct
	{
		[DataMember]
		public string Password { get; set; }

		[DataMember]
		public string Passphrase { get; set; }

		[DataMember]
		public string ProxyPassword { get; set; }

		[DataMember]
		public string ClientID { get; set; }

		[DataMember]
		public string ClientSecret { get; set; }

		[DataMember]
		public string TenantID { get; set; }
	}
}
