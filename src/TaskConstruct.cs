/*
 * Task kind of automation construct holding a task properties object and an AML string, both data
 * members, with its type set to Task at construction.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

using AutoMate.Constructs.v11;

namespace AutoMate.Constructs.v11
{
	[DataContractAttribute()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[GuidAttribute("114D2FDE-F8F4-4CA6-ACEA-323377AA34F6")]
	[ComVisibleAttribute(true)]
	public class TaskConstruct : AutomationConstruct
	{
		/// <summary>
		/// Null until assigned, whereas AML starts as an empty string.
		/// </summary>
		private TaskPropertiesConstruct m_TaskProperties;
		private string m_AML = String.Empty;

		[DataMember]
		public TaskPropertiesConstruct TaskProperties
		{
			get { return m_TaskProperties; }
			set	{ m_TaskProperties = value; }
		}

		[DataMember]
		public string AML
		{
			get	{ return m_AML; }
			set	{m_AML = value; }
		}
		
		public TaskConstruct() { m_Type = ConstructType.Task; }
	}

}
