/*
 * Describes one trigger: its ID, a description, its TriggerType and whether it is enabled. Plain
 * pass-through properties are serialized as a data contract and exposed to COM under a fixed GUID.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// KnownType registers TriggerType with the data contract serializer alongside this class.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [KnownType(typeof(TriggerType))]
    [ComVisible(true)]
    [GuidAttribute("9A6DB2DF-92B6-4561-BB07-E74E563C3C21")]
    public class TriggerDescriptionConstruct
    {
        /// <summary>
        /// ID and Description have no initializer and are null until set.
        /// </summary>
        private string m_ID;
        private string m_Description;
        // ────────────────────────────────────────────────────────────────────────────────
        // ctor(s) and dtor
        // ────────────────────────────────────────────────────────────────────────────────
        public TriggerDescriptionConstruct()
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
        public string Description
        {
            get
            {
                return m_Description;
            }

            set
            {
                m_Description = value;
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
        public bool Enabled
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

        /// <summary>
        /// Enabled starts true and TriggerType starts Undefined. The data contract serializer does
        /// not run these initializers, so a deserialized trigger missing Enabled reads false.
        /// </summary>
        private bool m_Enabled = true;
        private TriggerType m_TriggerType = TriggerType.Undefined;
        #endregion
    }
}
