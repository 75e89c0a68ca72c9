using System;
using System.Collections;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
	/// <summary>
	/// Settings of an agent: the default run-as account, the proxy, the SQL connection constants
	/// and the configuration with its email server. The lists and the configuration are created
	/// non-null, as in ServerPropertiesConstruct.
	/// </summary>
	[DataContract]
	public class AgentPropertiesConstruct : AutomationConstruct
	{
		#region Instance Members
		protected string m_DefaultRunAsDomain = string.Empty;
		protected string m_DefaultRunAsUserName = string.Empty;
		protected string m_DefaultRunAsPassword = string.Empty;
		protected string m_ProxyHost = string.Empty;
		protected string m_ProxyUserID = string.Empty;
		protected string m_ProxyPassword = string.Empty;
		protected ArrayList m_SqlConnectionConstants;
		protected ConfigurationConstruct m_ConfigConstruct;
		#endregion

		#region Initialization
		public AgentPropertiesConstruct()
		{
			m_Type = ConstructType.AgentProperties;
			m_SqlConnectionConstants = new ArrayList();
			m_ConfigConstruct = new ConfigurationConstruct();
			m_ConfigConstruct.EmailServer = new EmailServerConstruct();
		}

		/// <summary>
		/// Clears every field of each SQL connection constant and drops the list, as
		/// TaskPropertiesConstruct.Cleanup does for its constants. Exceptions are swallowed because
		/// subclasses run this from their finalizers.
		/// </summary>
		protected virtual void Cleanup()
		{
			try
			{
				if (m_SqlConnectionConstants != null)
				{
					lock (m_SqlConnectionConstants)
					{
						foreach (ConstantConstruct construct in m_SqlConnectionConstants)
						{
							construct.ClearTextValue = null;
							construct.Comment = null;
							construct.ID = null;
							construct.Name = null;
							construct.ParentID = null;
							construct.Path = null;
						}
						m_SqlConnectionConstants.Clear();
						m_SqlConnectionConstants = null;
					}
				}
			}
			catch (Exception) { }
		}
		#endregion

		#region Instance Properties
		[DataMember]
		public string DefaultRunAsDomain
		{
			get { return m_DefaultRunAsDomain; }
			set { m_DefaultRunAsDomain = value; }
		}

		[DataMember]
		public string DefaultRunAsUserName
		{
			get { return m_DefaultRunAsUserName; }
			set { m_DefaultRunAsUserName = value; }
		}

		[DataMember]
		public string DefaultRunAsPassword
		{
			get { return m_DefaultRunAsPassword; }
			set { m_DefaultRunAsPassword = value; }
		}

		[DataMember]
		public string ProxyHost
		{
			get { return m_ProxyHost; }
			set { m_ProxyHost = value; }
		}

		[DataMember]
		public string ProxyUserID
		{
			get { return m_ProxyUserID; }
			set { m_ProxyUserID = value; }
		}

		[DataMember]
		public string ProxyPassword
		{
			get { return m_ProxyPassword; }
			set { m_ProxyPassword = value; }
		}

		[DataMember]
		public ArrayList SqlConnectionConstants
		{
			get { return m_SqlConnectionConstants; }
			set { m_SqlConnectionConstants = value; }
		}

		[DataMember]
		public ConfigurationConstruct ConfigurationConstruct
		{
			get { return m_ConfigConstruct; }
			set { m_ConfigConstruct = value; }
		}
		#endregion
	}
}
