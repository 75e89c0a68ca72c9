using System;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
	/// <summary>
	/// A stored credential. AllowedUsers is a comma-separated list of the user IDs that may use it.
	/// </summary>
	[DataContract]
	public class CredentialConstruct : AutomationConstruct
	{
		private String m_Value = String.Empty;
		private String m_Comment = String.Empty;
		private String m_AllowedUsers = String.Empty;

		[DataMember]
		public String Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

		[DataMember]
		public String Comment
		{
			get { return m_Comment; }
			set { m_Comment = value; }
		}

		[DataMember]
		public String AllowedUsers
		{
			get { return m_AllowedUsers; }
			set { m_AllowedUsers = value; }
		}

		public CredentialConstruct() { m_Type = ConstructType.Credential; }
	}
}
