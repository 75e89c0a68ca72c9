using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// Root system object returned by the API. The constructor fixes the construct type so callers
    /// can identify it.
    /// </summary>
    [DataContract]
    public class BPASystemConstruct : ObjectConstruct
    {
        /// <summary>
        /// Schema version to validate serialized data is correct. Always increment
        /// schema version when making changes to a serializable variable in 
        /// BPASystemConstruct or any other class we return from the API.
        /// </summary>
        [DataMember]
        public string SchemaVersion
        {
            get { return m_SchemaVersion; }
            set { m_SchemaVersion = value; }
        }
        /// <summary>
        /// An empty string means no schema version was stamped; serialized data should carry the
        /// current version.
        /// </summary>
        private string m_SchemaVersion = string.Empty;

        public BPASystemConstruct()
        {
            m_Type = ConstructType.BPASystem;
        }
    }
}
