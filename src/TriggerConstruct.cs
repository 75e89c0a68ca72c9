/*
 * Base class for trigger definitions, adding to AutomationConstruct the settings every trigger
 * kind shares. These are the associated task, an instance ID, the trigger type, a trigger-after
 * count, wait and ignore-existing-condition flags, a timeout with its unit, and a stored
 * description. The constructor marks the inherited m_Type as Trigger, while each subclass sets the
 * protected m_TriggerType itself, as WindowTriggerConstruct does. GetDescription is virtual and
 * returns string.Empty here, so fixed text comes only from subclasses that override it.
 */
using System;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11
{
    // The XmlInclude and KnownType lists register subclasses so that XmlSerializer and
    // DataContractSerializer can write and read a derived instance wherever the declared type is
    // TriggerConstruct. A new trigger subclass must be added to both lists.
    [ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	[Guid("3370FAD9-5BF6-40C0-B84E-871BCE84EB32")]
    [System.Xml.Serialization.XmlInclude(typeof(EventLogTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(FileTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(EmailTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(IdleTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(KeyTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(WMIPerformanceTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(ProcessTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(TimeTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(ServiceTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(SNMPTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(WMIPerformanceTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(WindowTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(StartupTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(TimeTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(WMITriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(DatabaseTriggerConstruct))]
    [System.Xml.Serialization.XmlInclude(typeof(SharePointTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(EventLogTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(FileTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(EmailTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(IdleTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(KeyTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(WMIPerformanceTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(ProcessTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(TimeTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(ServiceTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(SNMPTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(WMIPerformanceTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(WindowTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(StartupTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(TimeTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(WMITriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(DatabaseTriggerConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(SharePointTriggerConstruct))]
    [System.Runtime.Serialization.DataContract]
	public class TriggerConstruct : AutomationConstruct
	{
        #region fields

        /// <summary>
        /// Protected, like m_TriggerType, so subclasses can assign it directly; the fields below
        /// are private and reachable only through the properties.
        /// </summary>
        protected string m_AssociatedTaskID = string.Empty;
        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until a subclass constructor or
        /// the setter assigns one.
        /// </summary>
        protected TriggerType m_TriggerType;
        private int m_TriggerAfter = 1;
        private string m_InstanceID = string.Empty;
        private bool m_Wait = true;
        private bool m_IgnoreExistingCondition = false;
        /// <summary>
        /// Unsigned, so the timeout cannot be negative; the number is read together with
        /// m_TimeoutUnit, which starts at Seconds.
        /// </summary>
        private uint m_Timeout = 0;
        private TimeMeasure m_TimeoutUnit = TimeMeasure.Seconds;
        /// <summary>
        /// Settable text kept apart from GetDescription, whose bodies here return fixed text and do
        /// not read this field.
        /// </summary>
        private string m_Description = string.Empty;
        #endregion

        /// <summary>
        /// Subclasses that call base() get m_Type set to Trigger here before their own constructor
        /// body runs.
        /// </summary>
        public TriggerConstruct()
            : base()
        {
            m_Type = ConstructType.Trigger;
        }



        #region properties
        [System.Runtime.Serialization.DataMember]
        public string AssociatedTaskID
        {
            get { return m_AssociatedTaskID; }
            set { m_AssociatedTaskID = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public string InstanceID
        {
            get { return m_InstanceID; }
            set { m_InstanceID = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public TriggerType TriggerType
        {
            get { return m_TriggerType; }
            set { m_TriggerType = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int TriggerAfter
        {
            get { return m_TriggerAfter; }
            set { m_TriggerAfter = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool Wait
        {
            get { return m_Wait; }
            set { m_Wait = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool IgnoreExistingCondition
        {
            get { return m_IgnoreExistingCondition; }
            set { m_IgnoreExistingCondition=value; }
        }
        [System.Runtime.Serialization.DataMember]
        public uint Timeout
        {
            get { return m_Timeout; }
            set { m_Timeout = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public TimeMeasure TimeoutUnit
        {
            get
            {
                return m_TimeoutUnit;
            }
            set
            {
                m_TimeoutUnit = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        #endregion
        /// <summary>
        /// Virtual hook for a per-kind label; a caller holding a TriggerConstruct reference gets
        /// the subclass's text through dynamic dispatch.
        /// </summary>
        public virtual string GetDescription()
        {
            return string.Empty;
        }
    }
}
