/*
 * Defines the shared state record for automation objects: creation and version stamps, the last
 * run's start, end and result, lifecycle flags, and a list of exclusion schedules, all exposed
 * through plain get/set properties over protected fields that subclasses may also write directly.
 * The constructor is protected, so instances come only from subclasses, and it gives each one its
 * own empty schedule list. Most properties are data-contract members. LastModifiedOn and the run
 * counters are neither data members nor written to XML, so they exist only in memory.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11
{
	/// <summary>
	/// XmlInclude and KnownType let the XML and data-contract serializers handle ExclusionPeriod
	/// entries stored in the untyped ArrayList, and let the derived info construct appear where
	/// this type is declared.
	/// </summary>
	[DataContract]
	[XmlInclude(typeof(ExclusionPeriod))]
	[KnownType(typeof(ExclusionPeriod))]
	[XmlInclude(typeof(AutomationObjectInfoConstruct))]
	[KnownType(typeof(AutomationObjectInfoConstruct))]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	[Guid("8294EAE7-9371-4930-B1E6-02508082F559")]
	public class AutomationConstruct : ObjectConstruct
	{
		/// <summary>
		/// Declared apart from the other fields and has no initializer, so it starts at 0 until a
		/// caller sets it.
		/// </summary>
		protected int m_ResultCode;

		#region Public Properties
		[DataMember]
		public DateTime StartedOn
		{
			get
			{
				return m_StartedOn;
			}
			set
			{
				m_StartedOn = value;
			}
		}
		[DataMember]
		public DateTime EndedOn
		{
			get
			{
				return m_EndedOn;
			}
			set
			{
				m_EndedOn = value;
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
		public String ResultText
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
		public DateTime VersionDate
		{
			get
			{
				return m_VersionDate;
			}
			set
			{
				m_VersionDate = value;
			}
		}
		[DataMember]
		public Int32 Version
		{
			get
			{
				return m_Version;
			}
			set
			{
				m_Version = value;
			}
		}
		[DataMember]
		public virtual DateTime ModifiedOn
		{
			get
			{
				return m_ModifiedOn;
			}
			set
			{
				m_ModifiedOn = value;
			}
		}
		[DataMember]
		public DateTime CreatedOn
		{
			get
			{
				return m_CreatedOn;
			}

			set
			{
				m_CreatedOn = value;
			}
		}
		[DataMember]
		public String Notes
		{
			get
			{
				return m_Notes;
			}

			set
			{
				m_Notes = value;
			}
		}
		[DataMember]
		public String CreatedBy
		{
			get
			{
				return m_CreatedBy;
			}

			set
			{
				m_CreatedBy = value;
			}
		}
		[DataMember]
		public CompletionState CompletionState
		{
			get
			{
				return m_CompletionState;
			}
			set
			{
				m_CompletionState = value;
			}
		}

		// Scheduling
		[DataMember]
		public ArrayList ExclusionSchedules
		{
			get
			{
				return m_ExclusionSchedules;
			}
			set
			{
				m_ExclusionSchedules = value;
			}
		}

		[DataMember]
		public bool Empty
		{
			get
			{
				return m_Empty;
			}
			set
			{
				m_Empty = value;
			}
		}
		[DataMember]
		public bool Enabled // this is a separate state from completionState (event can be enabled, but constituent tasks may not be
		{
			get
			{
				return m_Enabled;
			}
			set
			{
				m_Enabled = value;
			}
		}
		[DataMember]
		public bool Removed
		{
			get
			{
				return m_Removed;
			}
			set
			{
				m_Removed = value;
			}
		}

		[DataMember]
		public String LockedBy
		{
			get
			{
				return m_LockedBy;
			}
			set
			{
				m_LockedBy = value;
			}
		}
		[XmlIgnoreAttribute]
		public virtual DateTime LastModifiedOn
		{
			get
			{
				return m_LastModifiedOn;
			}
			set
			{
				m_LastModifiedOn = value;
			}
		}
		[XmlIgnoreAttribute]
		public int SuccessCount
		{
			get
			{
				return m_SuccessCount;
			}
			set
			{
				m_SuccessCount = value;
			}
		}
		[XmlIgnoreAttribute]
		public int FailureCount
		{
			get
			{
				return m_FailureCount;
			}
			set
			{
				m_FailureCount = value;
			}
		}
		#endregion

		#region Protected Members

		/// <summary>
		/// Objects start in development and enabled, at version 1.
		/// </summary>
		protected CompletionState m_CompletionState = CompletionState.InDevelopment;
		protected String m_CreatedBy = String.Empty;
		protected String m_Notes = String.Empty;
		/// <summary>
		/// These three timestamps take the UTC time at which each instance's field initializers
		/// run, so separate objects get separate stamps.
		/// </summary>
		protected DateTime m_CreatedOn = DateTime.UtcNow;
		protected DateTime m_ModifiedOn = DateTime.UtcNow;
		protected Int32 m_Version = 1;
		protected DateTime m_VersionDate = DateTime.UtcNow;
		// Scheduling
		protected ArrayList m_ExclusionSchedules = null;
		protected bool m_Empty = false;
		protected bool m_Enabled = true;
		protected bool m_Removed = false;
		protected String m_ResultText = String.Empty;
		/// <summary>
		/// Start and end begin at the value InfoManager reports as its minimum date rather than
		/// DateTime.MinValue.
		/// </summary>
		protected DateTime m_StartedOn = Utilities.v11.InfoManager.GetMinDateTime(); 
		protected DateTime m_EndedOn =  Utilities.v11.InfoManager.GetMinDateTime(); 
		protected bool m_Protected = false;
		protected String m_Tag = String.Empty;

		protected String m_LockedBy = string.Empty;
		protected DateTime m_LastModifiedOn = DateTime.UtcNow;

		protected int m_SuccessCount = 0;		// the number of times the automation object had a successful run
		protected int m_FailureCount = 0;		// the number of times the automation object had a failed run

		#endregion

		#region Public Members

		/// <summary>
		/// Runs after the field initializers, so it replaces the null schedule list with an empty
		/// one.
		/// </summary>
		protected AutomationConstruct()
		{
			m_ExclusionSchedules = new ArrayList();
		}

		#endregion

	}
}
