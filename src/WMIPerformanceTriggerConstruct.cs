namespace AutoMate.Constructs.v11
{
	using System;

	using AutoMate.Constructs.v11;

	using System.Runtime.InteropServices;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// Implementation of the WMIPerformanceTriggerConstruct class. AutoMate uses Construct classes
	/// for data access.  They are data-only classes (favor composition over inheritance).
	/// The constructs folder is the only place where AutoMate uses inheritance.
	/// NOTE: the constructs should be identical to their AutoMate 5.x counterparts to 
	/// maintain database compatibility.  Constructs with business logic should be
	/// created by inheritence from the constructs folder item.
	/// </summary>
	///
	/// NOTE: For WebServices and COM Interop this interface cannot contain overloaded methods
	///		  There will only be exposed the first overloaded method.
	[DataContract, ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual), Guid("B33EE45B-EC31-410D-8B02-44D945ED1D69")]
	public class WMIPerformanceTriggerConstruct : TriggerConstruct
	{
		/// <summary>
		/// The defaults form a complete trigger: object Memory, counter AvailableBytes, operator
		/// Below, Amount 0 in MBytes, time unit Minutes.
		/// </summary>
		private PerformanceObject m_Object = PerformanceObject.Memory;
		private PerformanceCounter m_Counter = PerformanceCounter.AvailableBytes;
		private PerformanceOperator m_Operator = PerformanceOperator.Below;
		private string m_Instance = string.Empty;
		/// <summary>
		/// ulong, so a negative threshold cannot be stored. Values above long.MaxValue do not fit a
		/// signed 64-bit column or variable.
		/// </summary>
		private ulong m_Amount = 0;
		private TimeMeasure m_TimeMeasure =TimeMeasure.Minutes;
		private ByteMeasure m_ByteMeasure = ByteMeasure.MBytes;
		/// <summary>
		/// Free text. Nothing in this class parses or checks it.
		/// </summary>
		private string m_TimePeriod = string.Empty;
		private string m_Username = string.Empty;
		private string m_Password = string.Empty;
		/// <summary>
		/// Username, Password and MachineName start empty, not null.
		/// </summary>
		private string m_MachineName = string.Empty;

		/// <summary>
		/// Gets or sets the Object portion of the trigger
		/// </summary>
		[DataMember]
		public PerformanceObject     Object
		{
			get
			{
				return m_Object;
			}
			set
			{
				m_Object = value;
			}
		}

		/// <summary>
		/// Gets or sets the Counter portion of the trigger
		/// </summary>
		[DataMember]
		public PerformanceCounter    Counter
		{
			get
			{
				return m_Counter;
			}
			set
			{
				m_Counter = value;
			}
		}

		/// <summary>
		/// Gets or sets the PerformanceOperator that should be used
		/// when triggering
		/// </summary>
		[DataMember]
		public PerformanceOperator   Operator
		{
			get
			{
				return m_Operator;
			}
			set
			{
				m_Operator = value;
			}
		}

		/// <summary>
		/// Gets or sets the Instance portion of the trigger.
		/// e.g. the PhysicalDisk instance could be the C drive
		/// </summary>
		[DataMember]
		public string   Instance
		{
			get
			{
				return m_Instance;
			}
			set
			{
				m_Instance = value;
			}
		}

		/// <summary>
		/// Gets or sets the Amount to use in conjunction with
		/// the performance operator when triggering
		/// </summary>
		[DataMember]
		public ulong                 Amount
		{
			get
			{
				return m_Amount;
			}
			set
			{
				m_Amount = value;
			}
		}

		/// <summary>
		/// Gets or sets the time measure portion of the trigger.
		/// This would go with the Amount amount to create an English phrase.
		/// e.g. If is Above 10 Minutes
		/// </summary>
		[DataMember]
		public TimeMeasure TimeMeasure
		{
			get
			{
				return m_TimeMeasure;
			}
			set
			{
				m_TimeMeasure = value;
			}
		}

		/// <summary>
		/// Gets or sets the byte measure to go with the Amount amount
		/// taking into consideration the performance counter used
		/// to decide the byte measure to be used.
		/// e.g. If available memory is Above 10 Mb
		/// </summary>
		[DataMember]
		public ByteMeasure ByteMeasure
		{
			get
			{
				return m_ByteMeasure;
			}
			set
			{
				m_ByteMeasure = value;
			}
		}

		/// <summary>
		/// Gets or sets the time period portion of the trigger
		/// That is, the date and time that the trigger sould occur.
		/// </summary>
		[DataMember]
		public string TimePeriod
		{
			get
			{
				return m_TimePeriod;
			}
			set
			{
				m_TimePeriod = value;
			}
		}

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

		#region Constructors And Destructors (3 Items)

		public WMIPerformanceTriggerConstruct() 
		{
			// Sets the inherited trigger-type tag to Performance.
			m_TriggerType = TriggerType.Performance;
		}		
	
		/// <summary>
		/// Gets a human readable description of a trigger
		/// </summary>
		/// <returns>String value describing the trigger</returns>
		public override string GetDescription()
		{
			// Fixed text, the same for every instance whatever the counter or threshold.
			return "Performance Trigger";
		}
		#endregion
	}
}
