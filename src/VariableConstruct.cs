namespace AutoMate.Constructs.v11
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.Serialization;

	/// <summary>
	/// Implementation of the VariableConstruct class. AutoMate uses Construct classes
	/// for data access.  They are data-only classes (favor composition over inheritance).
	/// The constructs folder is the only place where AutoMate uses inheritance.
	/// NOTE: the constructs should be identical to their AutoMate 5.x counterparts to 
	/// maintain database compatibility.  Constructs with business logic should be
	/// created by inheritence from the constructs folder item.
	/// </summary>
	///
	/// NOTE: For WebServices and COM Interop this interface cannot contain overloaded methods
	///		  There will only be exposed the first overloaded method.
	[DataContract, ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true),Guid("E40E6EF6-2FBD-4239-9F9A-10679B2D8492")]
	public class VariableConstruct : ObjectConstruct
	{
		/// <summary>
		/// Defaults: DataType Variable, VariableType Auto, all strings empty, and both flags false.
		/// </summary>
		private GlobalDataType m_DataType = GlobalDataType.Variable;
		private VariableType m_VariableType = VariableType.Auto;
		private string m_InitalValue = string.Empty;
		private string m_CurrentValue = string.Empty;
		private string m_Description = string.Empty;
		private bool m_Private = false;
		private bool m_Parameter = false;
	
		#region Class Properties (14 Items)

		/// <summary>
		/// The data member takes the property's name, spelling included. Renaming the property
		/// changes the serialised name unless DataMember sets Name.
		/// </summary>
		[DataMember]
		public string InitalValue
		{
			get
			{
				return m_InitalValue;
			}
			set
			{
				m_InitalValue = value;
			}
		}

		[DataMember]
		public string CurrentValue
		{
			get
			{
				return m_CurrentValue;
			}
			set
			{
				m_CurrentValue = value;
			}
		}

		[DataMember]
		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}

		[DataMember]
		public VariableType VariableType
		{
			get
			{
				return m_VariableType;
			}
			set
			{
				m_VariableType = value;
			}
		}

		[DataMember]
		public GlobalDataType DataType
		{
			get
			{
				return m_DataType;
			}
			set
			{
				m_DataType = value;
			}
		}

		[DataMember]
		public bool Private
		{
			get
			{
				return m_Private;
			}
			set
			{
				m_Private = value;
			}
		}

		[DataMember]
		public bool Parameter
		{
			get
			{
				return m_Parameter;
			}
			set
			{
				m_Parameter = value;
			}
		}
		#endregion 
	
		#region Constructors And Destructors (3 Items)

		/// <summary>
		/// Sets the inherited type tag to Variable. With AutoDual and a fixed Guid, public member
		/// order is part of the COM interface.
		/// </summary>
		public VariableConstruct()
		{
			m_Type = ConstructType.Variable;
		}
		#endregion
	}
}
