namespace AutoMate.Constructs.v11
{
	using System;
	using System.DirectoryServices;
	using System.Runtime.InteropServices;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// Implementation of the WMITriggerConstruct class. AutoMate uses Construct classes
	/// for data access.  They are data-only classes (favor composition over inheritance).
	/// The constructs folder is the only place where AutoMate uses inheritance.
	/// NOTE: the constructs should be identical to their AutoMate 5.x counterparts to 
	/// maintain database compatibility.  Constructs with business logic should be
	/// created by inheritence from the constructs folder item.
	/// </summary>
	///
	/// NOTE: For WebServices and COM Interop this interface cannot contain overloaded methods
	///		  There will only be exposed the first overloaded method.
	[DataContract, ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual), Guid("0C487FB4-8006-4A89-ACAB-52006D99044C")]
	public class WMITriggerConstruct : TriggerConstruct
	{
		#region Private variables
		/// <summary>
		/// All strings start empty. The class is COM-visible with AutoDual and a fixed Guid, so
		/// public member order is part of its COM interface.
		/// </summary>
		private string m_MachineName = string.Empty;
		private string m_Namespace = string.Empty;
		private string m_WQLQuery = string.Empty;
		private string m_Username = string.Empty;
		private string m_Password = string.Empty;
		/// <summary>
		/// The polling interval starts at 1 second.
		/// </summary>
		private int m_IntervalInSeconds = 1;
		#endregion

		#region Class Properties (6 Items)
		
		[DataMember]
		public string Username
		{
			get
			{
				return m_Username;
			}
			set
			{
				m_Username = value;
			}
		}

		[DataMember]
		public string Password
		{
			get
			{
				return m_Password;
			}
			set
			{
				m_Password = value;
			}
		}

		[DataMember]
		public string MachineName
		{
			get
			{
				return m_MachineName;
			}
			set
			{
				m_MachineName = value;
			}
		}

		[DataMember]
		public string Namespace
		{
			get
			{
				return m_Namespace;
			}
			set
			{
				m_Namespace = value;
			}
		}

		[DataMember]
		public string WQLQuery
		{
			get
			{
				return m_WQLQuery;
			}
			// Stored as given. Nothing in this class checks the query text.
			set
			{
				m_WQLQuery = value;
			}
		}

		[DataMember]
		public int IntervalInSeconds
		{
			get
			{
				return m_IntervalInSeconds;
			}
			// Accepts any int, zero and negatives included. No range check is made here.
			set
			{
				m_IntervalInSeconds = value;
			}
		}
		#endregion 

		#region Constructors And Destructors (3 Items)

		// constructor
		public WMITriggerConstruct() 
		{
			// Sets the inherited trigger-type tag to WMI.
			m_TriggerType = TriggerType.WMI;
		}

		/// <summary>
		/// Gets a human readable description of a trigger
		/// </summary>
		/// <returns>String value describing the trigger</returns>
		public override string GetDescription()
		{
			return "WMI Trigger";
		}



		#endregion
	}
}
