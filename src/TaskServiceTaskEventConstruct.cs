/*
 * Describes one task-level event of the task service: the event type, step and task tags, task ID
 * and file, IDs of the running task and step, a verbose date/time and message, the step number and
 * result text. It builds on TaskServiceEventConstruct, and the constructor marks the instance as a
 * task event by setting the inherited m_Type to TaskServiceEventLogType_t.Task. All properties are
 * plain pass-through accessors with no validation, serialized through the data contract and
 * exposed to COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [GuidAttribute("353B0CE8-6976-412F-A60B-97670D0B50B5")]
    public class TaskServiceTaskEventConstruct : TaskServiceEventConstruct
    {
        // ────────────────────────────────────────────────────────────────────────────────
        // ctor(s) and dtor
        // ────────────────────────────────────────────────────────────────────────────────
        public TaskServiceTaskEventConstruct()
        { 
            // The constructor is the only place m_Type is set in this class, and the data contract
            // serializer skips constructors when it reads an instance.
            m_Type = TaskServiceEventLogType_t.Task;
        }

        // ────────────────────────────────────────────────────────────────────────────────
        // property members
        // ────────────────────────────────────────────────────────────────────────────────
        #region properties
        [DataMember]
        public TaskServiceTaskEventType_t EventType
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
        public string StepTag
        {
            get
            {
                return m_StepTag;
            }

            set
            {
                m_StepTag = value;
            }
        }

        [DataMember]
        public string TaskTag
        {
            get
            {
                return m_TaskTag;
            }

            set
            {
                m_TaskTag = value;
            }
        }

        [DataMember]
        public string TaskID
        {
            get
            {
                return m_TaskID;
            }

            set
            {
                // Each setter stores the value as given, so null replaces the empty-string
                // default.
                m_TaskID = value;
            }
        }

        [DataMember]
        public string TaskFile
        {
            get
            {
                return m_TaskFile;
            }

            set
            {
                m_TaskFile = value;
            }
        }

        [DataMember]
        public string RunningTaskID
        {
            get
            {
                return m_RunningTaskID;
            }

            set
            {
                m_RunningTaskID = value;
            }
        }

        [DataMember]
        public string RunningStepID
        {
            get
            {
                return m_RunningStepID;
            }

            set
            {
                m_RunningStepID = value;
            }
        }

        /// <summary>
        /// VerboseDateTime is text, not a DateTime, so it is stored and serialized exactly as given
        /// with no parsing or format check.
        /// </summary>
        [DataMember]
        public string VerboseDateTime
        {
            get
            {
                return m_VerboseDateTime;
            }

            set
            {
                m_VerboseDateTime = value;
            }
        }

        [DataMember]
        public string VerboseMessage
        {
            get
            {
                return m_VerboseMessage;
            }

            set
            {
                m_VerboseMessage = value;
            }
        }

        [DataMember]
        public int StepNumber
        {
            get
            {
                return m_StepNumber;
            }

            set
            {
                m_StepNumber = value;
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
        #endregion

        // ────────────────────────────────────────────────────────────────────────────────
        // protected members
        // ────────────────────────────────────────────────────────────────────────────────
        #region protected members
        protected string m_StepTag = string.Empty;
        protected string m_TaskTag = string.Empty;
        protected string m_TaskID = string.Empty;
        protected string m_TaskFile = string.Empty;
        /// <summary>
        /// TaskID, RunningTaskID and RunningStepID are separate strings, so setting one does not
        /// fill or check the others.
        /// </summary>
        protected string m_RunningTaskID = string.Empty;
        protected string m_RunningStepID = string.Empty;
        protected string m_VerboseDateTime = string.Empty;
        protected string m_VerboseMessage = string.Empty;
        /// <summary>
        /// EventType has no initializer and starts at the TaskServiceTaskEventType_t member whose
        /// value is 0.
        /// </summary>
        protected TaskServiceTaskEventType_t m_EventType;
        /// <summary>
        /// StepNumber starts at -1 before assignment, which sets it apart from any step numbered 0
        /// or above.
        /// </summary>
        protected int m_StepNumber = -1;
        protected string m_ResultText = string.Empty;
        #endregion
    }
}
