/*
 * Data contract for one activation record. Its last-modified time lives in one field that is
 * exposed twice, as a DateTime and as a string in yyyy-MM-ddTHH:mm:ssZ form, so either member can
 * set it during deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11.Licensing
{

	[DataContract]
	public class ActivationDataConstruct
	{
		[DataMember]
		public int ActivationID{set;get;}

		[DataMember]
		public string ActivationCode{set;get;}

		[DataMember]
		public ProductVersion ProductVersion{set;get;}

		[DataMember]
		public string MachineName{set;get;}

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
			// DateTime.Parse throws FormatException on text it cannot read. A round trip through
			// the string form also drops sub-second precision.
			set { this.m_LastModifiedDate = System.DateTime.Parse(value);}
		}

		[DataMember]
		public string LastModifiedBy{set;get;}
	}
}
