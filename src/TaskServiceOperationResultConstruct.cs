/*
 * Data contract that reports a task service operation as an ID, a name, some text and a result
 * code, and is also exposed to COM. Strings start empty and the result starts at
 * TaskServiceOperationResult_Unknown, so an object that was never filled in reads as an unknown
 * result.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
namespace AutoMate.Constructs.v11
{
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("E95FE334-D55D-4A8E-9E99-0BED09151180")]
    public class TaskServiceOperationResultConstruct
	{
		[DataMember]
		public string ID {
			get { return this.m_ID; }
			set { this.m_ID = value;} }
		private string m_ID = string.Empty;

		[DataMember]
		public string Name {
			get { return this.m_Name; }
			set { this.m_Name = value;} }
		private string m_Name = string.Empty;

		[DataMember]
		public string Text {
			get { return this.m_Text; }
			set { this.m_Text = value;} }
		private string m_Text = string.Empty;

		[DataMember]
		public TaskServiceOperationResult_t Result {
			get { return this.m_Result; }
			set { this.m_Result = value;} }
		private TaskServiceOperationResult_t m_Result = TaskServiceOperationResult_t.TaskServiceOperationResult_Unknown;

	}
}
