namespace AutoMate.Constructs.v11
{
	using System;
	using AutoMate.Constructs.v11;
	using AutoMate.Utilities.v11;
	using System.Runtime.Serialization;

	/// <summary>
	/// Implementation of the GeneralEventConstruct class. AutoMate uses Construct classes
	/// for data access.  They are data-only classes (favor composition over inheritance).
	/// The constructs folder is the only place where AutoMate uses inheritance.
	/// NOTE: the constructs should be identical to their AutoMate 5.x counterparts to 
	/// maintain database compatibility.  Constructs with business logic should be
	/// created by inheritence from the constructs folder item.
	/// </summary>
	[DataContract]
	public class GeneralEventConstruct : ObjectConstruct
	{
		/// <summary>
		/// These fields have no initialisers. The strings start null, and EventDateTime starts at
		/// default(DateTime), not InfoManager.GetMinDateTime() as in ExecutionEventConstruct.
		/// </summary>
		private DateTime		m_EventDateTime;
		private GeneralEventCode m_EventType;
		private string			m_EventText;
		private string			m_PrimaryConstructID;
		private string			m_Data;
		private string			m_UserID;
		private EventStatusType m_StatusType;
		/// <summary>
		/// Only RowIndex (-1 until assigned) and SessionID (empty, not null) have explicit
		/// defaults.
		/// </summary>
		private long			m_RowIndex = -1;
		private string			m_SessionID = string.Empty;

		[DataMember]
		public string			EventText
		{
			get
			{
				return m_EventText;
			}
			set
			{
				m_EventText = value;
			}
		}

		[DataMember]
		public GeneralEventCode EventType
		{
			get
			{
				return m_EventType;
			}
			set
			{
				m_EventType = value;
			}
		}

		[DataMember]
		public DateTime EventDateTime
		{
			get
			{
				return m_EventDateTime;
			}
			set
			{
				m_EventDateTime = value;
			}
		}

		[DataMember]
		public string PrimaryConstructID
		{
			get
			{
				return m_PrimaryConstructID;
			}
			set
			{
				m_PrimaryConstructID = value;
			}
		}

		[DataMember]
		public string      Data
		{
			get
			{
				return m_Data;
			}
			set
			{
				m_Data = value;
			}
		}

		[DataMember]
		public string      UserID
		{
			get
			{
				return m_UserID;
			}
			set
			{
				m_UserID = value;
			}
		}

		[DataMember]
		public EventStatusType StatusType
		{
			get
			{
				return m_StatusType;
			}
			set
			{
				m_StatusType = value;
			}
		}

		[DataMember]
		public long					RowIndex
		{
			get
			{
				return m_RowIndex;
			}
			set
			{
				m_RowIndex = value;
			}
		}

		[DataMember]
		public string				SessionID
		{
			get
			{
				return m_SessionID;
			}
			set
			{
				m_SessionID = value;
			}
		}

		#region Constructors And Destructors (3 Items)
		
		/// <summary>
		/// Sets the inherited type tag to GeneralEvent. Any added constructor must do the same.
		/// </summary>
		public GeneralEventConstruct()
		{
			m_Type = ConstructType.GeneralEvent;
		}
		#endregion
	}
}
