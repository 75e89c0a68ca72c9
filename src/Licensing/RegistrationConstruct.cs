/*
 * Data contract for registration details: organization, product family, contact name, phone,
 * email, password, country, goals, contact and subscription choices, and an IP value. It is also
 * exposed to COM through an automatically generated dual interface under a fixed class GUID.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11.Licensing
{
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("DF665C0A-0507-47B4-A3DB-267CD71C7DC7")]
    public class RegistrationConstruct
	{

		[DataMember]
		public string Organization{set;get;}

		[DataMember]
		public ProductFamily Product{set;get;}

		[DataMember]
		public string FirstName{set;get;}

		[DataMember]
		public string LastName{set;get;}

		[DataMember]
		public string Phone{set;get;}

		[DataMember]
		public string Email{set;get;}

		[DataMember]
		public string Password{set;get;}

		[DataMember]
		public string Country{set;get;}

		[DataMember]
		public string Goals{set;get;}

		[DataMember]
		public bool ContactMe{set;get;}

		[DataMember]
		public bool Subscribe{set;get;}


		[DataMember]
		public string IP{set;get;}


	}
}
