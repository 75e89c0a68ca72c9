/*
 * Carries one message record between processes: identifiers, a time stamp, message type and
 * sub-type, text, a numeric code, origin address, origin kind, trigger kind and a queue index.
 * Each property is a plain get/set over a protected field with no validation or side effects, so
 * values pass through exactly as assigned. DataContract and DataMember let the data contract
 * serializer write and read every property, and the COM attributes expose the same members to COM
 * clients under a fixed class GUID. Field initializers choose sentinel defaults (empty strings,
 * DateTime.MinValue, -1, Undefined or Unknown) that mark a value as not yet assigned.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// AutoDual generates a COM dual interface from the public members in declaration order, so
    /// adding, removing or reordering public members changes the interface seen by early-bound COM
    /// clients even though the GUID stays the same.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [GuidAttribute("779C1068-DDE7-45E6-AFF3-A05CBDDD148F")]
    public class TaskServiceMessageConstruct
    {
        // ────────────────────────────────────────────────────────────────────────────────
        // ctor(s) and dtor
        // ────────────────────────────────────────────────────────────────────────────────
        public TaskServiceMessageConstruct()
        {
        }

        /// <summary>
        /// The finalizer has an empty body and releases nothing.
        /// </summary>
        ~TaskServiceMessageConstruct()
        {
        }

        // ────────────────────────────────────────────────────────────────────────────────
        // property members
        // ────────────────────────────────────────────────────────────────────────────────
        #region properties

        [DataMember]
        public string ID
        {
            get
            {
                return m_ID;
            }

            set
            {
                // The setter stores the value as given, so assigning null replaces the
                // empty-string default and the serializer then writes a null ID.
                m_ID = value;
            }
        }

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
        public string Name
        {
            get
            {
                return m_Name;
            }

            set
            {
                m_Name = value;
            }
        }

        [DataMember]
        public DateTime TimeStamp
        {
            get
            {
                return m_TimeStamp;
            }

            set
            {
                m_TimeStamp = value;
            }
        }

        [DataMember]
        public TaskServiceMessageType_t MessageType
        {
            get
            {
                return m_MessageType;
            }

            set
            {
                m_MessageType = value;
            }
        }

        [DataMember]
        public TaskServiceMessageSubType_t MessageSubType
        {
            get
            {
                return m_MessageSubType;
            }

            set
            {
                m_MessageSubType = value;
            }
        }

        [DataMember]
        public string Message
        {
            get
            {
                return m_Message;
            }

            set
            {
                m_Message = value;
            }
        }

        [DataMember]
        public int Code
        {
            get
            {
                return m_Code;
            }

            set
            {
                m_Code = value;
            }
        }

        [DataMember]
        public string OriginIP
        {
            get
            {
                return m_OriginIP;
            }

            set
            {
                m_OriginIP = value;
            }
        }

        [DataMember]
        public int QueueItemIndex
        {
            get
            {
                return m_QueueItemIndex;
            }

            set
            {
                m_QueueItemIndex = value;
            }
        }

        [DataMember]
        public TaskServiceMessageOriginType_t OriginType
        {
            get
            {
                return m_OriginType;
            }

            set
            {
                m_OriginType = value;
            }
        }

        [DataMember]
        public TriggerType OriginTriggerType
        {
            get
            {
                return m_OriginTriggerType;
            }

            set
            {
                m_OriginTriggerType = value;
            }
        }
        #endregion

        // ────────────────────────────────────────────────────────────────────────────────
        // protected members
        // ────────────────────────────────────────────────────────────────────────────────
        #region protected members

        protected string m_ID = string.Empty;
        protected string m_Name = string.Empty;
        protected string m_InstanceID = string.Empty;
        /// <summary>
        /// DateTime.MinValue stands for a time stamp that was never set, so callers can compare
        /// against it rather than against a real date.
        /// </summary>
        protected DateTime m_TimeStamp = DateTime.MinValue;
        protected TaskServiceMessageType_t m_MessageType = TaskServiceMessageType_t.Undefined;
        protected TaskServiceMessageSubType_t m_MessageSubType = TaskServiceMessageSubType_t.Undefined;
        protected string m_Message = string.Empty;
        /// <summary>
        /// Code starts at -1 so an unassigned code differs from 0. The data contract serializer
        /// does not run field initializers when it creates an instance, so a message read without a
        /// Code element holds 0, not -1.
        /// </summary>
        protected int m_Code = -1;
        protected string m_OriginIP = string.Empty;
        protected TaskServiceMessageOriginType_t m_OriginType = TaskServiceMessageOriginType_t.Unknown;
        protected TriggerType m_OriginTriggerType = TriggerType.Undefined;
        protected int m_QueueItemIndex = -1;
        #endregion
    }
}
