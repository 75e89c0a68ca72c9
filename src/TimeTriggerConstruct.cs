namespace AutoMate.Constructs.v11
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// Implementation of the TimeTriggerConstruct class. AutoMate uses Construct classes
	/// for data access.  They are data-only classes (favor composition over inheritance).
	/// The constructs folder is the only place where AutoMate uses inheritance.
	/// NOTE: the constructs should be identical to their AutoMate 5.x counterparts to 
	/// maintain database compatibility.  Constructs with business logic should be
	/// created by inheritence from the constructs folder item.
	/// </summary>
	///
	/// NOTE: For WebServices and COM Interop this interface cannot contain overloaded methods
	///		  There will only be exposed the first overloaded method.
	[DataContract, ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true), Guid("852D44DF-58F7-42A8-9D03-6657D4735DB9")]
	public class TimeTriggerConstruct : TriggerConstruct
	{
		// constructor
		public TimeTriggerConstruct() 
		{
			// Sets the inherited trigger-type tag. A new trigger subclass sets its own value the
			// same way.
			m_TriggerType = TriggerType.Time;
		}
    
		/// <summary>
		/// Returns the text description of the trigger
		/// </summary>
		/// <returns>string</returns>
		public override string GetDescription()
		{
			// Fixed text, the same for every instance. It carries none of the trigger's settings.
			return "Time Trigger";
		}

	}
}
