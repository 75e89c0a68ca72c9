namespace AutoMate.Constructs.v11
{
	using System.Runtime.InteropServices;
	using System.Runtime.Serialization;

	/// <summary>
	/// Implementation of the WorkFlowJoinerConstruct class. AutoMate uses Construct classes
	/// for data access.  They are data-only classes (favor composition over inheritance).
	/// The constructs folder is the only place where AutoMate uses inheritance.
	/// NOTE: the constructs should be identical to their AutoMate 5.x counterparts to 
	/// maintain database compatibility.  Constructs with business logic should be
	/// created by inheritence from the constructs folder item.
	/// </summary>
	///
	/// NOTE: For WebServices and COM Interop this interface cannot contain overloaded methods
	///		  There will only be exposed the first overloaded method.
	[DataContract, ClassInterface(ClassInterfaceType.AutoDual)]
	public class WorkFlowJoinerConstruct : WorkFlowItemConstruct
	{
		#region Constructors And Destructors (3 Items)
		// constructor
		public WorkFlowJoinerConstruct()
		{}
		#endregion
	}
}
