using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11
{
	using System;
	using AutoMate.Utilities.v11;
	using System.Runtime.Serialization;

	/// <summary>
	/// Implementation of the WorkFlowConditionConstruct class. AutoMate uses Construct classes
	/// for data access.  They are data-only classes (favor composition over inheritance).
	/// The constructs folder is the only place where AutoMate uses inheritance.
	/// NOTE: the constructs should be identical to their AutoMate 5.x counterparts to 
	/// maintain database compatibility.  Constructs with business logic should be
	/// created by inheritence from the constructs folder item.
	/// </summary>
	///
	/// NOTE: For WebServices and COM Interop this interface cannot contain overloaded methods
	///		  There will only be exposed the first overloaded method.
	[DataContract]
	public class WorkFlowConditionConstruct : WorkFlowItemConstruct
	{
		/// <summary>
		/// No initialiser, so Expression is null until set, unlike most string fields in these
		/// constructs.
		/// </summary>
		private string m_Expression;		

		#region Class Properties (8 Items)

		/// <summary>
		/// Gets or sets the expression.
		/// </summary>
		[DataMember]
		public string Expression
		{
			get
			{
				return m_Expression;
			}
			set
			{
				m_Expression = value;
			}
		}
		#endregion 


		#region Constructors And Destructors (3 Items)

		// constructor
		public WorkFlowConditionConstruct()
		{
			// Sets the tag through the Type property rather than the m_Type field. The value is
			// the general WorkflowItem, not a condition-specific type.
			Type = ConstructType.WorkflowItem;
		}
		#endregion
	}

	/// <summary>
	/// No members of its own. Its constructor sets no type, so Type keeps whatever the base
	/// construction leaves.
	/// </summary>
	[DataContract, ClassInterface(ClassInterfaceType.AutoDual)]
	public class WorkFlowExclusionConstruct  : WorkFlowItemConstruct
	{
		// constructor
		public WorkFlowExclusionConstruct() {}
	}
}
