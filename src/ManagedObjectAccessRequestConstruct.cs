/*
 * Data contract that pairs an ID with a password for an access request, and is also exposed to
 * COM. Both fields start as empty strings rather than null, though a caller can still assign null.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11
{
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("8CA8D81C-9B4C-4D58-862C-719818FCE953")]
    public class ManagedObjectAccessRequestConstruct
	{
		[DataMember]
		public string ID{
			get{return this.m_ID;}
			set{this.m_ID = value;}
		}
		private string m_ID = string.Empty;

		[DataMember]
		public string Password{
			get{return this.m_Password;}
			set{this.m_Password = value;}
		}
		private string m_Password = string.Empty;
	}
}
