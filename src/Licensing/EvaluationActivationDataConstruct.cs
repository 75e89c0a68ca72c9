/*
 * Data contract for one evaluation activation. Each of its three timestamps (last modified,
 * activation and expiration) lives in one private field. Each field is exposed both as a DateTime
 * member and as a formatted string member, so a serializer reads and writes the same value under
 * two names. The string getters use a fixed pattern in which T and Z are copied as literal
 * characters. The setters parse with DateTime.Parse, which throws on unreadable text.
 */
using System;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11.Licensing
{

	[DataContract]
    public class EvaluationActivationDataConstruct
    {
        [DataMember]
        public int EvaluationActivationID { get; set; }

        [DataMember]
        public  ProductVersion ProductVersion { get; set; }

        [DataMember]
        public ProductFamily ProductFamily { get; set; }

        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public string ActivationCustomerID { get; set; }

        /// <summary>
        /// Both members of each pair are serialized, so whichever one is assigned last during
        /// deserialization decides the stored value.
        /// </summary>
        private DateTime m_LastModifiedDate;
		[DataMember]
		public DateTime LastModifiedDate
		{
			get { return this.m_LastModifiedDate; }
			set { this.m_LastModifiedDate = value;}
		}

		[DataMember]
		public string LastModifiedDateFormatted
		{
			get { return this.m_LastModifiedDate.ToString("yyyy-MM-ddTHH:mm:ssZ"); }
			set { this.m_LastModifiedDate = System.DateTime.Parse(value);}
		}

		private DateTime m_ActivationDate;
		[DataMember]
		public DateTime ActivationDate
		{
			get { return this.m_ActivationDate;}
			set { this.m_ActivationDate = value;}
		}

		[DataMember]
		public string ActivationDateFormatted
		{
			get { return this.m_ActivationDate.ToString("yyyy-MM-ddTHH:mm:ssZ"); }
			set { this.m_ActivationDate = System.DateTime.Parse(value);}
		}

		private DateTime m_ExpirationDate;

		[DataMember]
		public DateTime ExpirationDate
		{
			get { return this.m_ExpirationDate; }
			set { this.m_ExpirationDate = value; }
		}

		[DataMember]
		public string ExpirationDateFormatted {
			get { return this.m_ExpirationDate.ToString("yyyy-MM-ddTHH:mm:ssZ"); }
			set { this.m_ExpirationDate = System.DateTime.Parse(value); }
		}

		[DataMember]
		public string LastModifiedBy { set; get; }

	}
}
