/*
 * Lightweight serializable description of an automation object: its ID, the ID of its parent, its
 * name and its ConstructType. Properties are plain pass-through accessors over private fields.
 * They are exposed both to the data contract serializer and to COM through an AutoDual class
 * interface with a fixed GUID, and nothing checks that ID and ParentID refer to existing objects.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [GuidAttribute("DFE197FA-DC64-4F52-A5CA-737D31FEB61D")]
    public class TaskServiceObjectInformationBriefConstruct
    {
        /// <summary>
        /// The three string fields have no initializer, so ID, ParentID and Name are null until
        /// assigned rather than empty.
        /// </summary>
        private string m_ID;
        private string m_ParentID;
        private string m_Name;
        // ────────────────────────────────────────────────────────────────────────────────
        // ctor(s) and dtor
        // ────────────────────────────────────────────────────────────────────────────────
        public TaskServiceObjectInformationBriefConstruct()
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
                m_ID = value;
            }
        }

        [DataMember]
        public string ParentID
        {
            get
            {
                return m_ParentID;
            }

            set
            {
                m_ParentID = value;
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

        /// <summary>
        /// AutomationObjectType reads ConstructType.Undefined until a caller sets it, and nothing
        /// ties it to the ID or Name values.
        /// </summary>
        private ConstructType m_AutomationObjectType = ConstructType.Undefined;
        #endregion
    }
}
