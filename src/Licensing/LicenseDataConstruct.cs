/*
 * Data contract for one license record. Its expiration and last-modified times start at
 * DateTime.MaxValue, and each is exposed both as a DateTime and as a formatted string over the
 * same field.
 */
using System;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11.Licensing
{
	[DataContract]
	public class LicenseDataConstruct
	{
		[DataMember]
		public string LicenseID{set;get;}

		[DataMember]
		public string CustomerID{set;get;}

		[DataMember]
		public int SKU{set;get;}

		[DataMember]
		public bool IsOfflineType{set;get;}

		[DataMember]
		public int ActivationCount{set;get;}

		[DataMember]
		public int Size{set;get;}

		[DataMember]
		public int Status{set;get;}

        /// <summary>
        /// Because MaxValue is the starting value, a record whose expiration is never set formats
        /// as the maximum date rather than DateTime.MinValue.
        /// </summary>
        private DateTime m_ExpirationDate = DateTime.MaxValue;
		[DataMember]
		public DateTime ExpirationDate
		{
			get { return this.m_ExpirationDate; }
			set { this.m_ExpirationDate = value; }
		}

        [DataMember]
        public bool IsAutoRenew { get; set; }

        [DataMember]
		public string ExpirationDateFormatted
		{
			get	{ return this.m_ExpirationDate.ToString("yyyy-MM-ddTHH:mm:ssZ"); }

			set
			{
				// On failure, TryParse first writes its default result into the field, and the
				// MaxValue assignment then replaces it. So null, or unreadable text such as "n/a",
				// leaves MaxValue instead of throwing.
				if (!DateTime.TryParse(value, out this.m_ExpirationDate))
				{
					this.m_ExpirationDate = DateTime.MaxValue;
				}
			}
		}

		private DateTime m_LastModifiedDate = DateTime.MaxValue;

		[DataMember]
		public DateTime LastModifiedDate
		{
			get { return this.m_LastModifiedDate;}
			set { this.m_LastModifiedDate = value; }
		}

		[DataMember]
		public string LastModifiedDateFormatted
		{
			get	{ return this.m_LastModifiedDate.ToString("yyyy-MM-ddTHH:mm:ssZ"); }
			set { this.m_LastModifiedDate = System.DateTime.Parse(value); }
		}

		[DataMember]
		public string LastModifiedBy
		{
			get; set;
		}




	}
}
