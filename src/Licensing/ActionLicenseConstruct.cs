/*
 * Data contract describing one licensed action by an ID, label, description, tag name, active flag
 * and icon. It is marked both Serializable and DataContract, so either kind of serializer can
 * carry it.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11.Licensing
{
    [Serializable]
    [DataContract]
    public class ActionLicenseConstruct
    {
        [DataMember]
        public string LicenseID { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string TagName { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public Icon ImageIcon { get; set; }
    }
}
