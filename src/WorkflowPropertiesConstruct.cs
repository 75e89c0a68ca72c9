/*
 * Holds the settings that apply to a whole workflow: a default agent, error notification and
 * failure handling, a list of constants, a timeout, and concurrency and priority limits. Each
 * group (default agent, error notification, timeout, priority) pairs a Specified flag with an
 * InheritancePath string, and the code here only stores these pairs without reading them. All
 * values are plain properties marked for data-contract serialization. The constructor sets the
 * inherited type to WorkflowProperties and starts an empty constants list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// ConstantConstruct is registered with both serializers because Constants is an untyped
    /// ArrayList, which gives them no element type to map.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("D7E116DF-5DEA-4DA8-A7CF-F5F213A3AF27")]
    [System.Xml.Serialization.XmlInclude(typeof(ConstantConstruct))]
    [System.Runtime.Serialization.KnownType(typeof(ConstantConstruct))]
    [System.Runtime.Serialization.DataContract]
    public class WorkflowPropertiesConstruct : AutomationConstruct
    {
        /// <summary>
        /// Public constants are copied into callers' compiled code, so a changed value takes effect
        /// in other assemblies only after they are rebuilt.
        /// </summary>
        public const int CONCURRENT_WORKFLOW_COUNT_DEFAULT = -1;
        public const int PRIORITY_WAIT_TIMEOUT_DEFAULT = 0;
        /// <summary>
        /// Used as the initial values of m_ErrorNotifyEmailToAddress and m_ErrorRunTaskName.
        /// </summary>
        public const string DEFAULT_ERROREMAILTO_ADDRESS = "";
        public const string DEFAULT_ERRORRUNTASK_NAME = "";

        #region fields
        /// <summary>
        /// Default agent group: the agent ID plus its Specified flag and inheritance path.
        /// </summary>
        private string m_DefaultAgentID = string.Empty;
        private bool m_DefaultAgentPropertiesSpecified = false;
        private string m_DefaultAgentPropertiesInheritancePath = string.Empty;

        /// <summary>
        /// Error notification group; unlike the To address and the task name, the From address has
        /// no named default constant.
        /// </summary>
        private string m_ErrorNotifyEmailToAddress = DEFAULT_ERROREMAILTO_ADDRESS;
        private string m_ErrorNotifyEmailFromAddress = string.Empty;
        private string m_ErrorRunTaskName = DEFAULT_ERRORRUNTASK_NAME;
        /// <summary>
        /// ResumeFromFailure, DisableOnFailure and RetryOnFailure all start false and are
        /// independent booleans; nothing here stops more than one being true at once.
        /// </summary>
        private bool m_ResumeFromFailure = false;
        private bool m_DisableOnFailure = false;
        /// <summary>
        /// Retry settings are stored as independent values; nothing here ties RetryCount or
        /// RetryDelay to RetryOnFailure or rejects negative numbers.
        /// </summary>
        private bool m_RetryOnFailure = false;
        private int m_RetryCount = 0;
        private int m_RetryDelay = 0;
        /// <summary>
        /// Specified flag and inheritance path for the error notification group above.
        /// </summary>
        private bool m_ErrorNotificationPropertiesSpecified = false;
        private string m_ErrorNotificationPropertiesInheritancePath = string.Empty;

        private ArrayList m_Constants;
        /// <summary>
        /// A signed int, unlike the uint timeout on triggers, with Minutes as the default unit and
        /// a separate enable flag that starts false.
        /// </summary>
        private int m_Timeout = 0;
        private TimeMeasure m_TimeoutUnit = TimeMeasure.Minutes;
        private bool m_TimeoutEnabled = false;
        private bool m_TimeoutPropertiesSpecified = false;
        private string m_TimeoutPropertiesInheritancePath = string.Empty;

        /// <summary>
        /// The concurrency and priority fields are protected, so subclasses can read and set them
        /// without going through the properties.
        /// </summary>
        protected CountLimitationType m_ConcurrencyType = CountLimitationType.AlwaysRun;
        protected PriorityAction m_PriorityAction = PriorityAction.Queue;
        protected int m_PriorityWaitTimeOut = PRIORITY_WAIT_TIMEOUT_DEFAULT;
        protected WorkflowFailureAction m_WorkflowFailureAction = WorkflowFailureAction.Fail;
        /// <summary>
        /// Starts at CONCURRENT_WORKFLOW_COUNT_DEFAULT, so the constant and this field's initial
        /// value stay in step.
        /// </summary>
        protected int m_MaxWorkflowInstances = CONCURRENT_WORKFLOW_COUNT_DEFAULT;
        protected bool m_PriorityPropertiesSpecified = false;
        protected string m_PriorityPropertiesInheritancePath = string.Empty;

        #endregion



        #region properties
        [System.Runtime.Serialization.DataMember]
        public string DefaultAgentID
        {
            get { return m_DefaultAgentID; }
            set { m_DefaultAgentID = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool DefaultAgentPropertiesSpecified
        {
            get
            {
                return m_DefaultAgentPropertiesSpecified;
            }
            set
            {
                m_DefaultAgentPropertiesSpecified = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string DefaultAgentPropertiesInheritancePath
        {
            get
            {
                return m_DefaultAgentPropertiesInheritancePath;
            }
            set
            {
                m_DefaultAgentPropertiesInheritancePath = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string ErrorNotifyEmailToAddress
        {
            get
            {
                return m_ErrorNotifyEmailToAddress;
            }
            set
            {
                m_ErrorNotifyEmailToAddress = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string ErrorNotifyEmailFromAddress
        {
            get
            {
                return m_ErrorNotifyEmailFromAddress;
            }
            set
            {
                m_ErrorNotifyEmailFromAddress = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string ErrorRunTaskName
        {
            get { return m_ErrorRunTaskName; }
            set { m_ErrorRunTaskName = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool ResumeFromFailure
        {
            get { return m_ResumeFromFailure; }
            set { m_ResumeFromFailure = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool DisableOnFailure
        {
            get { return m_DisableOnFailure; }
            set { m_DisableOnFailure = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool RetryOnFailure
        {
            get { return m_RetryOnFailure; }
            set { m_RetryOnFailure = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int RetryCount
        {
            get { return m_RetryCount; }
            set { m_RetryCount = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int RetryDelay
        {
            get { return m_RetryDelay; }
            set { m_RetryDelay = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool ErrorNotificationPropertiesSpecified
        {
            get
            {
                return m_ErrorNotificationPropertiesSpecified;
            }
            set
            {
                m_ErrorNotificationPropertiesSpecified = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string ErrorNotificationPropertiesInheritancePath
        {
            get
            {
                return m_ErrorNotificationPropertiesInheritancePath;
            }
            set
            {
                m_ErrorNotificationPropertiesInheritancePath = value;
            }
        }
        /// <summary>
        /// The setter accepts null or a list of any element type, and it replaces the constructor's
        /// empty list wholesale.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ArrayList Constants
        {
            get { return m_Constants; }
            set { m_Constants = value; }
        }
        /// <summary>
        /// No link to TimeoutEnabled is enforced, so the number can be set while the flag stays
        /// false.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Timeout
        {
            get { return m_Timeout; }
            set { m_Timeout = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public TimeMeasure TimeoutUnit
        {
            get { return m_TimeoutUnit; }
            set { m_TimeoutUnit = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool TimeoutEnabled
        {
            get { return m_TimeoutEnabled; }
            set { m_TimeoutEnabled = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool TimeoutPropertiesSpecified
        {
            get
            {
                return m_TimeoutPropertiesSpecified;
            }
            set
            {
                m_TimeoutPropertiesSpecified = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string TimeoutPropertiesInheritancePath
        {
            get
            {
                return m_TimeoutPropertiesInheritancePath;
            }
            set
            {
                m_TimeoutPropertiesInheritancePath = value;
            }
        }
        /// <summary>
        /// ConcurrencyType starts at AlwaysRun and is stored apart from MaxWorkflowInstances;
        /// nothing here checks the two together.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public CountLimitationType ConcurrencyType
        {
            get { return m_ConcurrencyType; }
            set { m_ConcurrencyType = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public PriorityAction PriorityAction
        {
            get { return m_PriorityAction; }
            set { m_PriorityAction = value; }
        }

        /// <summary>
        /// Starts at PRIORITY_WAIT_TIMEOUT_DEFAULT; no field here records its unit.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int PriorityWaitTimeOut
        {
            get { return m_PriorityWaitTimeOut; }
            set { m_PriorityWaitTimeOut = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public WorkflowFailureAction WorkflowFailureAction
        {
            get { return m_WorkflowFailureAction; }
            set { m_WorkflowFailureAction = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public int MaxWorkflowInstances
        {
            get { return m_MaxWorkflowInstances; }
            set { m_MaxWorkflowInstances = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public bool PriorityPropertiesSpecified
        {
            get
            {
                return m_PriorityPropertiesSpecified;
            }
            set
            {
                m_PriorityPropertiesSpecified = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string PriorityPropertiesInheritancePath
        {
            get
            {
                return m_PriorityPropertiesInheritancePath;
            }
            set
            {
                m_PriorityPropertiesInheritancePath = value;
            }
        }

        #endregion

        /// <summary>
        /// Runs AutomationConstruct's constructor, then sets the inherited m_Type and creates the
        /// constants list. DataContractSerializer skips this constructor, so on that path Constants
        /// comes only from the data.
        /// </summary>
        public WorkflowPropertiesConstruct()
            : base()
        {
            m_Type = ConstructType.WorkflowProperties;
            m_Constants = new ArrayList();
        }

    }
}
