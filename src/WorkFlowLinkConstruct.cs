namespace AutoMate.Constructs.v11
{
	using System;
	using System.Drawing;
	using System.Runtime.Serialization;

	/// <summary>
	/// Implementation of the WorkFlowLinkConstruct class. AutoMate uses Construct classes
	/// for data access.  They are data-only classes (favor composition over inheritance).
	/// The constructs folder is the only place where AutoMate uses inheritance.
	/// NOTE: the constructs should be identical to their AutoMate 5.x counterparts to 
	/// maintain database compatibility.  Constructs with business logic should be
	/// created by inheritence from the constructs folder item.
	/// </summary>
	[DataContract]
	public class WorkFlowLinkConstruct : ObjectConstruct
	{
		/// <summary>
		/// The IDs start empty, and both points start at (0, 0).
		/// </summary>
		private string m_WorkflowID = string.Empty;
		private string m_SourceID = string.Empty;
		private string m_DestinationID = string.Empty;
		private PointF m_SourcePoint;
		private PointF m_DestinationPoint;
		/// <summary>
		/// No initialiser, so LinkType starts at its enum's zero value. ResultType starts at
		/// Default.
		/// </summary>
		private LinkType m_LinkType;
		private ResultType m_ResultType = ResultType.Default;
		private string m_Value = string.Empty;

		#region Class Properties (16 Items)

		[DataMember]
		public string WorkflowID
		{
			get
			{
				return m_WorkflowID;
			}
			set
			{
				m_WorkflowID = value;
			}
		}

		[DataMember]
		public string SourceID
		{
			get
			{
				return m_SourceID;
			}
			set
			{
				m_SourceID = value;
			}
		}

		[DataMember]
		public string      DestinationID
		{
			get
			{
				return m_DestinationID;
			}
			set
			{
				m_DestinationID = value;
			}
		}

		[DataMember]
		public PointF      SourcePoint
		{
			get
			{
				return m_SourcePoint;
			}
			set
			{
				m_SourcePoint = value;
			}
		}

		[DataMember]
		public PointF      DestinationPoint
		{
			get
			{
				return m_DestinationPoint;
			}
			set
			{
				m_DestinationPoint = value;
			}
		}

		[DataMember]
		public LinkType	  LinkType
		{
			get
			{
				return m_LinkType;
			}
			set
			{
				m_LinkType = value;
			}
		}

		[DataMember]
		public ResultType ResultType
		{
			get
			{
				return m_ResultType;
			}
			set
			{
				m_ResultType = value;
			}
		}

		[DataMember]
		public string Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}
		#endregion 
	
		#region Constructors And Destructors (3 Items)

		public WorkFlowLinkConstruct()
		{
			// Sets the tag through the Type property, as WorkFlowConditionConstruct does, rather
			// than the m_Type field.
			Type = ConstructType.WorkflowLink;
		}
		#endregion

	}
}
