/*
 * Extends snapshot info with a Snapshot string and a PackageConstruct object, and marks itself as
 * ConstructType.Snapshots.
 */
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
    [DataContract]
    public class SnapshotConstruct : SnapshotInfoConstruct
    {
        private string m_Snapshot = string.Empty;
        [DataMember]
        public string Snapshot
        {
            get { return m_Snapshot; }
            set { m_Snapshot = value; }
        }

        private ObjectConstruct m_PackageConstruct = null;
        [DataMember]
        public ObjectConstruct PackageConstruct
        {
            get { return m_PackageConstruct; }
            set { m_PackageConstruct = value; }
        }

        public SnapshotConstruct()
        {
            // Runs after the base constructor has set SnapshotsInfo, so this value replaces it.
            m_Type = ConstructType.Snapshots;
        }
    }
}
