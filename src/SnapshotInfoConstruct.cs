/*
 * Holds the metadata for an archived copy of a construct: which construct it was (ID, name, parent
 * and type), when and by whom it was archived, its version and comments, success and failure
 * counts, recycle-bin and lock state, and trigger type. Strings default to empty rather than null,
 * and Version starts at 1.
 */
using System;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
    [DataContract]
    public class SnapshotInfoConstruct : ObjectConstruct
    {
        protected string m_ConstructID = string.Empty;
        [DataMember]
        public string ConstructID
        {
            get { return m_ConstructID; }
            set { m_ConstructID = value; }
        }

        protected string m_ConstructName = string.Empty;
        [DataMember]
        public string ConstructName
        {
            get { return m_ConstructName; }
            set { m_ConstructName = value; }
        }

        protected string m_ConstructParentID = string.Empty;
        [DataMember]
        public string ConstructParentID
        {
            get { return m_ConstructParentID; }
            set { m_ConstructParentID = value; }
        }

        /// <summary>
        /// Type of the archived construct; the inherited m_Type set in the constructor is the type
        /// of this record itself.
        /// </summary>
        protected ConstructType m_ConstructType = ConstructType.Undefined;
        [DataMember]
        public ConstructType ConstructType
        {
            get { return m_ConstructType; }
            set { m_ConstructType = value; }
        }

        /// <summary>
        /// Local time at creation, unlike the UTC stamps in the metrics classes; deserialized
        /// objects take the stored value instead, because field initializers are skipped.
        /// </summary>
        protected DateTime m_ArchivedOn = DateTime.Now;
        [DataMember]
        public DateTime ArchivedOn
        {
            get { return m_ArchivedOn; }
            set { m_ArchivedOn = value; }
        }

        protected string m_ArchivedBy = string.Empty;
        [DataMember]
        public string ArchivedBy
        {
            get { return m_ArchivedBy; }
            set { m_ArchivedBy = value; }
        }

        protected int m_Version = 1;
        [DataMember]
        public int Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        protected string m_Comments = string.Empty;
        [DataMember]
        public string Comments
        {
            get { return m_Comments; }
            set { m_Comments = value; }
        }

        protected int m_Successes = 0;
        [DataMember]
        public int Successes
        {
            get { return m_Successes; }
            set { m_Successes = value; }
        }

        protected int m_Failures = 0;
        [DataMember]
        public int Failures
        {
            get { return m_Failures; }
            set { m_Failures = value; }
        }

        protected bool m_RecycleBin = false;
        [DataMember]
        public bool RecycleBin
        {
            get { return m_RecycleBin; }
            set { m_RecycleBin = value; }
        }

        protected TriggerType m_TriggerType = TriggerType.Undefined;
        [DataMember]
        public TriggerType TriggerType
        {
            get { return m_TriggerType; }
            set { m_TriggerType = value; }
        }

        protected string m_LockedBy = string.Empty;
        [DataMember]
        public string LockedBy
        {
            get { return m_LockedBy; }
            set { m_LockedBy = value; }
        }

        public SnapshotInfoConstruct()
        {
            // Marks the record as info-only; SnapshotConstruct replaces this value in its own
            // constructor.
            m_Type = ConstructType.SnapshotsInfo;
        }
    }
}
