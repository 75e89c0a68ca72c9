namespace AutoMate.Constructs.v11
{
	using System;
	using AutoMate.Utilities.v11;
	using System.Runtime.Serialization;

	/// <summary>
	/// Implementation of the ExecutionEventConstruct class. AutoMate uses Construct classes
	/// for data access.  They are data-only classes (favor composition over inheritance).
	/// The constructs folder is the only place where AutoMate uses inheritance.
	/// NOTE: the constructs should be identical to their AutoMate 5.x counterparts to 
	/// maintain database compatibility.  Constructs with business logic should be
	/// created by inheritence from the constructs folder item.
	/// </summary>
	[DataContract]
	public class ExecutionEventConstruct : ObjectConstruct
	{
		/// <summary>
		/// String fields start empty rather than null. The setters store whatever is passed, null
		/// included, so only a never-assigned field is guaranteed non-null.
		/// </summary>
		private string			m_ConstructID		= string.Empty;
		/// <summary>
		/// Both times start at InfoManager.GetMinDateTime() rather than default(DateTime), so an
		/// unset start or end reads as that value until assigned.
		/// </summary>
		private DateTime		m_StartDateTime		= InfoManager.GetMinDateTime();
		private DateTime		m_EndDateTime		= InfoManager.GetMinDateTime();
		private string			m_ResultText		= string.Empty;
		private int				m_ResultCode		= 0;
		private string			m_InstanceID		= string.Empty;
		private string			m_AgentID			= string.Empty;
		/// <summary>
		/// -1 is the value until a row index is assigned.
		/// </summary>
		private long			m_RowIndex			= -1;
		private string			m_TransactionID		= string.Empty;
		private string			m_WorkflowInstanceID= string.Empty;
		private string			m_UserID			= string.Empty;

		[DataMember]
		public string InstanceID
		{
			get
			{
				return m_InstanceID;
			}
			set
			{
				m_InstanceID = value;
			}
		}

		[DataMember]
		public string ResultText
		{
			get
			{
				return m_ResultText;
			}
			set
			{
				m_ResultText = value;
			}
		}

		[DataMember]
		public int ResultCode
		{
			get
			{
				return m_ResultCode;
			}
			set
			{
				m_ResultCode = value;
			}
		}

		[DataMember]
		public DateTime EndDateTime
		{
			get
			{
				return m_EndDateTime;
			}
			set
			{
				m_EndDateTime = value;
			}
		}

		[DataMember]
		public DateTime StartDateTime
		{
			get
			{
				return m_StartDateTime;
			}
			set
			{
				m_StartDateTime = value;
			}
		}

		[DataMember]
		public string ConstructID
		{
			get
			{
				return m_ConstructID;
			}
			set
			{
				m_ConstructID = value;
			}
		}

		[DataMember]
		public string AgentID
		{
			get
			{
				return m_AgentID;
			}
			set
			{
				m_AgentID = value;
			}
		}

		[DataMember]
		public long RowIndex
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
		public string TransactionID
		{
			get
			{
				return m_TransactionID;
			}
			set
			{
				m_TransactionID = value;
			}
		}

		[DataMember]
		public string WorkflowInstanceID
		{
			get
			{
				return m_WorkflowInstanceID;
			}
			set
			{
				m_WorkflowInstanceID = value;
			}
		}

		[DataMember]
		public string UserID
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
	
		#region Constructors And Destructors (3 Items)

		/// <summary>
		/// Tags the instance through the inherited m_Type field. Any added constructor has to set
		/// the same value or chain to this one.
		/// </summary>
		public ExecutionEventConstruct()
		{
			m_Type = ConstructType.ExecutionEvent;
		}
		#endregion
	}
}
