/*
 * Data contract for a queued request. It carries organization, product, contact and login details,
 * country, goals and two opt-in flags, along with an IP value and a timestamp. The timestamp lives
 * in one field that is exposed both as a DateTime and as a yyyy-MM-ddTHH:mm:ssZ string, and both
 * members are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11.Licensing
{
    [DataContract]
    public class QueueItemConstruct
    {
        [DataMember]
        public string QueueItemID { get; set; }

        [DataMember]
        public string Action { get; set; }

        [DataMember]
        public string Organization { get; set; }

        [DataMember]
        public string Product { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string Phone { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public string Goals { get; set; }

        [DataMember]
        public bool ContactMe { get; set; }

        [DataMember]
        public bool Subscribe { get; set; }

        [DataMember]
        public string IP { get; set; }

        private DateTime m_DemoExpirationDate;

        private DateTime m_QueueTimeStamp;
        [DataMember]
        public DateTime QueueTimeStamp {
            get => this.m_QueueTimeStamp;
            set => this.m_QueueTimeStamp = value;
        }

        [DataMember]
        public string QueueTimeStampFormatted
        {
            get => this.m_QueueTimeStamp.ToString("yyyy-MM-ddTHH:mm:ssZ");
            // A round trip through this string loses sub-second precision. DateTime.Parse throws
            // FormatException on unreadable text, and the exception propagates out of this setter.
            set => this.m_QueueTimeStamp = System.DateTime.Parse(value);
        }

    }
}
