namespace AutoMate.Constructs.v11
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// Class for storing a single users connection information
	/// </summary>
	[DataContract, ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true), Guid("3E0598A2-1860-436C-A2D7-4BA39FC468F1")]
	public class MachineConnConstruct : ObjectConstruct
	{
		/// <summary>
		/// No initialisers, so a new instance has null strings and Port 0 until set. With AutoDual
		/// and a fixed Guid, reordering or removing public members changes the exposed COM
		/// interface.
		/// </summary>
		private string  m_Hostname;
		private int     m_Port;
		private string  m_Username;
		private string  m_PasswordHash;

		#region Class Properties (4 Items)

		/// <summary>
		/// Gets/Sets the hostname of the AutoMate Server
		/// </summary>
		[DataMember, XmlAttribute]
		public string Hostname
		{
			get
			{
				return m_Hostname;
			}
			set
			{
				m_Hostname = value;
			}
		}

		/// <summary>
		/// Gets/Sets the port of the AutoMate Server
		/// </summary>
		[DataMember, XmlAttribute]
        public int Port
		{
			get
			{
				return m_Port;
			}
			set
			{
				m_Port = value;
			}
		}

		/// <summary>
		/// Gets/Sets the username to login to an AutoMate Server
		/// </summary>
		[DataMember, XmlAttribute]
		public string Username
		{
			get
			{
				return m_Username;
			}
			set
			{
				m_Username = value;
			}
		}

		/// <summary>
		/// Gets/Sets the password hash
		/// </summary>
		[DataMember, XmlAttribute]
		public string PasswordHash
		{
			// Stores the string as given. Nothing in this class hashes or checks it.
			get
			{
				return m_PasswordHash;
			}
			set
			{
				m_PasswordHash = value;
			}
		}
		#endregion 

		#region Constructors And Destructors (2 Items)
		/// <summary>
		/// Sets the inherited type tag to MachineConn.
		/// </summary>
		public MachineConnConstruct()
		{
			m_Type = ConstructType.MachineConn;
		}
		#endregion
	}
}
