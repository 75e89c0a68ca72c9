using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
	/// <summary>
	/// Server-wide configuration held by the server and agent properties; TransportHelper secures
	/// its email server.
	/// </summary>
	[DataContract]
	public class ConfigurationConstruct : ObjectConstruct
	{
		private EmailServerConstruct m_EmailServer = null;

		[DataMember]
		public EmailServerConstruct EmailServer
		{
			get { return m_EmailServer; }
			set { m_EmailServer = value; }
		}
	}
}
