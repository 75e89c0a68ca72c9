/*
 * Builds a flattened, serializable summary of an automation object. Besides the inherited state,
 * it adds the object's construct type, its trigger type and a metadata string. The copy
 * constructor fills the summary from any AutomationConstruct and reads the trigger type only when
 * the source is a trigger.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11
{
	[DataContract]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	[Guid("0FD44BC7-4603-45CC-870A-0751B781F27C")]
	public class AutomationObjectInfoConstruct : AutomationConstruct
	{
		#region Public Properties
		[DataMember]
		public ConstructType AutomationObjectType
		{
			get
			{
				return m_AutomationObjectType;
			}
			set
			{
				m_AutomationObjectType = value;
			}
		}
		[DataMember]
		public TriggerType TriggerType
		{
			get
			{
				return m_TriggerType;
			}
			set
			{
				m_TriggerType = value;
			}
		}
		[DataMember]
		public String MetaData
		{
			get
			{
				return m_MetaData;
			}
			set
			{
				m_MetaData = value;
			}
		}
		#endregion

		#region Private Members

		ConstructType m_AutomationObjectType = ConstructType.Undefined;

		TriggerType m_TriggerType = TriggerType.Undefined;
		String m_MetaData = String.Empty;
		#endregion

		#region Public Members

		public AutomationObjectInfoConstruct()
		{

		}
		/// <summary>
		/// Copies field by field, so a null source throws on its first read. Exclusion schedules,
		/// run counters and LastModifiedOn are not copied: the copy keeps the base constructor's
		/// empty list, zero counts and its own construction time.
		/// </summary>
		public AutomationObjectInfoConstruct(AutomationConstruct ToCopyFrom)
		{

			this.ID = ToCopyFrom.ID;
			this.ParentID = ToCopyFrom.ParentID;
			this.Name = ToCopyFrom.Name;
			this.Type = ToCopyFrom.Type;
			this.m_CompletionState=ToCopyFrom.CompletionState;
			this.m_CreatedBy = ToCopyFrom.CreatedBy ;
			this.m_Notes = ToCopyFrom.Notes ;
			this.m_CreatedOn = ToCopyFrom.CreatedOn ;
			this.m_ModifiedOn = ToCopyFrom.ModifiedOn ;
			this.m_Version = ToCopyFrom.Version ;
			this.m_VersionDate = ToCopyFrom.VersionDate ;
			this.m_Empty = ToCopyFrom.Empty;
			this.m_Enabled = ToCopyFrom.Enabled ;
			this.m_Removed = ToCopyFrom.Removed ;
			this.m_ResultCode = ToCopyFrom.ResultCode ;
			this.m_ResultText = ToCopyFrom.ResultText;
			this.m_StartedOn = ToCopyFrom.StartedOn;
			this.m_EndedOn = ToCopyFrom.EndedOn;
			// Takes its value from the source's Type, so it always matches the copied Type.
			this.m_AutomationObjectType = ToCopyFrom.Type;
			this.m_LockedBy=ToCopyFrom.LockedBy;

			// The cast throws InvalidCastException if an object reports Trigger but is not a
			// TriggerConstruct. For every other type, TriggerType stays Undefined.
			if (ToCopyFrom.Type == ConstructType.Trigger)
			{
				// Trigger
				TriggerConstruct tc = (TriggerConstruct)ToCopyFrom;
				m_TriggerType=tc.TriggerType;
			}
		}


		#endregion
	}
}
