/*
 * Describes one system-level event of the task service: an event type, a numeric ID, whether it is
 * a configuration event, and result text. It builds on TaskServiceEventConstruct, and the
 * constructor sets the inherited m_Type to TaskServiceEventLogType_t.System so the instance is
 * marked as a system event. The properties are plain pass-through accessors, serialized as a data
 * contract and exposed to COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [GuidAttribute("B1CF17C6-FD91-42BC-96A7-D26AE78E74A2")]
    public class TaskServiceSystemEventConstruct : TaskServiceEventConstruct
    {
        // ────────────────────────────────────────────────────────────────────────────────
        // ctor(s) and dtor
        // ────────────────────────────────────────────────────────────────────────────────
        public TaskServiceSystemEventConstruct()
        { 
            // Only the constructor sets m_Type in this class. The data contract serializer does
            // not call constructors when reading, so a deserialized instance does not get its type
            // from this line.
            m_Type = TaskServiceEventLogType_t.System;
        }

        // ────────────────────────────────────────────────────────────────────────────────
        // property members
        // ────────────────────────────────────────────────────────────────────────────────
        #region properties
        [DataMember]
        public TaskServiceSystemEventType_t EventType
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
        public int ID
        {
            get
            {
                return m_ID;
            }

            set
            {
                m_ID = value;
            }
        }

        [DataMember]
        public bool ConfigurationEvent
        {
            get
            {
                return m_ConfigurationEvent;
            }

            set
            {
                m_ConfigurationEvent = value;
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
        protected TaskServiceSystemEventType_t m_EventType;
        /// <summary>
        /// ID starts at -1 and EventType at the TaskServiceSystemEventType_t member with value 0.
        /// ConfigurationEvent starts false and ResultText starts empty.
        /// </summary>
        protected int m_ID = -1;
        protected bool m_ConfigurationEvent = false;
        protected string m_ResultText = string.Empty;
        #endregion
    }
}
