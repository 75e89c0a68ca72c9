/*
 * Data contract describing a window control by ID, Name, Class, Value, Type, Xpos and Ypos, each
 * kept as a string. It also has five boolean Check flags named after those fields. Strings start
 * empty, flags start false, and the constructor assigns a new braced GUID as the ID. The class is
 * exposed to COM through an automatically generated dual interface under a fixed GUID.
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
    [Guid("2FFE202D-EBB3-42DC-8B9B-F4D709A47162")]
	public class WindowControl
	{
		[DataMember]
		public string ID {
			get { return this.m_ID; }
			set { this.m_ID = value;} }

		private string m_ID = string.Empty;

		[DataMember]
		public string Name {
			get { return this.m_Name; }
			set { this.m_Name = value; } }

		private string m_Name = string.Empty;

		[DataMember]
		public string Class {
			get { return this.m_Class; }
			set { this.m_Class = value; } }

		private string m_Class = string.Empty;

		[DataMember]
		public string Value {
			get { return this.m_Value; }
			set { this.m_Value = value; } }

		private string m_Value = string.Empty;

		[DataMember]
		public string Type {
			get { return this.m_Type; }
			set { this.m_Type = value; } }

		private string m_Type = string.Empty;

		/// <summary>
		/// Xpos and Ypos are stored as text rather than numbers, so nothing here checks their
		/// format or range.
		/// </summary>
		[DataMember]
		public string Xpos {
			get { return this.m_Xpos; }
			set { this.m_Xpos = value; } }

		private string m_Xpos = string.Empty;

		[DataMember]
		public string Ypos {
			get { return this.m_Ypos; }
			set { this.m_Ypos = value; } }

		private string m_Ypos = string.Empty;

		[DataMember]
		public bool CheckName {
			get { return this.m_CheckName; }
			set { this.m_CheckName = value; } }

		private bool m_CheckName = false;

		[DataMember]
		public bool CheckClass {
			get { return this.m_CheckClass; }
			set { this.m_CheckClass = value; } }

		private bool m_CheckClass = false;

		[DataMember]
		public bool CheckValue {
			get { return this.m_CheckValue; }
			set { this.m_CheckValue = value; } }

		private bool m_CheckValue = false;

		[DataMember]
		public bool CheckType {
			get { return this.m_CheckType; }
			set { this.m_CheckType = value; } }

		private bool m_CheckType = false;

		[DataMember]
		public bool CheckPosition {
			get { return this.m_CheckPosition; }
			set { this.m_CheckPosition = value; } }

		private bool m_CheckPosition = false;

		public WindowControl ()
		{
			// Each construction gets a fresh 38-character ID of the form
			// {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}. DataContractSerializer skips constructors
			// and field initializers, so deserialized controls take their ID and other values only
			// from the data.
			m_ID = "{" + Guid.NewGuid().ToString() + "}";
		}
	}
}
