/*
 * Abstract base for constructs: it holds the identity fields (ID, parent ID, name, type, path) and
 * moves instances to and from XML with XmlSerializer. A new instance gets a braced GUID as its ID,
 * and derived constructors set the protected type field. SerializeToXml writes the runtime type,
 * DeserializeFromXml reads XML into a fresh instance of the caller's runtime type, and
 * DeserializeFromXmlToThis builds on that by copying each public property of the fresh instance
 * onto the caller. GetTypeString turns a construct type into a display word.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

using AutoMate.Utilities;

namespace AutoMate.Constructs.v11
{
	// The XmlInclude and KnownType lists let XmlSerializer and DataContractSerializer accept these
	// derived types wherever ObjectConstruct is the declared type.
	[Serializable]
	[DataContractAttribute()]
	[XmlInclude(typeof(ConstantConstruct))]
	[XmlInclude(typeof(AMTADesktopUserPrefsConstruct))]
	[XmlInclude(typeof(AMADesktopUserPrefsConstruct))]
	[XmlInclude(typeof(WFDDesktopUserPrefsConstruct))]
	[XmlInclude(typeof(TaskConstruct))]
	[XmlInclude(typeof(TriggerConstruct))]
	[XmlInclude(typeof(WorkFlowConstruct))]
	[XmlInclude(typeof(AgentConstruct))]
	[XmlInclude(typeof(FolderConstruct))]
	[XmlInclude(typeof(CredentialConstruct))]
	[XmlInclude(typeof(EmailServerConstruct))]
	[XmlInclude(typeof(VaultConnectionConstruct))]
	[XmlInclude(typeof(ConfigurationConstruct))]
	[XmlInclude(typeof(MachineConnConstruct))]
	[KnownTypeAttribute(typeof(ConstantConstruct))]
	[KnownTypeAttribute(typeof(AMTADesktopUserPrefsConstruct))]
	[KnownTypeAttribute(typeof(AMADesktopUserPrefsConstruct))]
	[KnownTypeAttribute(typeof(WFDDesktopUserPrefsConstruct))]
	[KnownTypeAttribute(typeof(TaskConstruct))]
	[KnownTypeAttribute(typeof(TriggerConstruct))]
	[KnownTypeAttribute(typeof(WorkFlowConstruct))]
	[KnownTypeAttribute(typeof(AgentConstruct))]
	[KnownTypeAttribute(typeof(FolderConstruct))]
	[KnownTypeAttribute(typeof(CredentialConstruct))]
	[KnownTypeAttribute(typeof(EmailServerConstruct))]
	[KnownTypeAttribute(typeof(VaultConnectionConstruct))]
	[KnownTypeAttribute(typeof(ConfigurationConstruct))]
	[KnownTypeAttribute(typeof(MachineConnConstruct))]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[GuidAttribute("8BBB4D8D-3054-4D3C-A02F-EFB9129E9F4C")]
	[ComVisibleAttribute(true)]
	public abstract class ObjectConstruct
	{
		// -------------------------------------------------------------------------
		// Private data members
		// -------------------------------------------------------------------------
		private string m_ID = String.Empty;
		private string m_ParentID = String.Empty;
		private string m_Name = String.Empty;
		// Protected so derived constructors can stamp their kind, e.g. Folder, Task or WorkFlow;
		// otherwise it stays Undefined.
		protected ConstructType m_Type = ConstructType.Undefined;
		private string m_Path = String.Empty;
		private ActionType m_ConstructAction = ActionType.Unspecified;

		
		// -------------------------------------------------------------------------
		// Public Properties
		// -------------------------------------------------------------------------
		[DataMember]
		public virtual string ID
		{
			// Starts as a braced GUID from the constructor, the 36 characters of Guid.ToString()
			// plus two braces; NewID and GenerateID build the same 38-character form.
			get	{ return m_ID; }
			set	{ m_ID = value;	}
		}

		[DataMember]
		public virtual string ParentID
		{
			get	{ return m_ParentID; }
			set { m_ParentID = value; }
		}

		[DataMember]
		public string Name
		{
			get { return m_Name;}
			set	{ m_Name = value; }
		}

		[DataMember]
		public ConstructType Type
		{
			get { return m_Type; }
			set { m_Type = value; } 
		}

		// Marked XmlIgnore and not a DataMember, so neither serializer carries it; a deserialized
		// copy always has Unspecified.
		[XmlIgnore]
		public ActionType ConstructAction
		{
			get{return m_ConstructAction;}
			set{m_ConstructAction = value;}
		}

		[DataMember]
		public string Path
		{
			get { return m_Path; }
			set { m_Path = value; }
		}

		// -------------------------------------------------------------------------
		// Constructors - Dectructors
		// -------------------------------------------------------------------------
		protected ObjectConstruct() { m_ID = "{" + Guid.NewGuid().ToString() + "}"; }
		// -------------------------------------------------------------------------
		// Public Methods
		// -------------------------------------------------------------------------
		public virtual string SerializeToXml()
		{
			string XMLString = String.Empty;
			XmlSerializer theSerializer;
			MemoryStream theMemoryStream = new MemoryStream();
			
			// Uses the runtime type rather than ObjectConstruct, so the derived class's own public
			// properties are written and the root element is named after it.
			theSerializer = new XmlSerializer(this.GetType()); 
			theSerializer.Serialize(theMemoryStream, this); 
			
			// Serialize leaves the position at the end of the stream; without rewinding, ReadToEnd
			// would return an empty string.
			theMemoryStream.Position = 0;
			StreamReader theStreamReader = new StreamReader(theMemoryStream);
			XMLString = theStreamReader.ReadToEnd();
			
			return XMLString;
		}
		// __________________________________________________________________________
		public virtual ObjectConstruct DeserializeFromXml(string xml)
		{
			// The XML must describe this object's runtime type; a root element that does not match
			// makes Deserialize throw InvalidOperationException.
			Type theType  = this.GetType();
			TextReader theTextReader = new StringReader(xml);
			XmlTextReader theXMLTextReader = new XmlTextReader(theTextReader);
			// With no resolver, the reader does not fetch external DTDs or entities that the XML
			// refers to.
			theXMLTextReader.XmlResolver = null;
			XmlSerializer theSerializer = new XmlSerializer(theType);
			// The result is a new object; this instance is left untouched.
			ObjectConstruct theCloneConstruct = (ObjectConstruct)theSerializer.Deserialize(theXMLTextReader);
			
			return theCloneConstruct;
		}
		// __________________________________________________________________________
		public virtual void DeserializeFromXmlToThis(string xml)
		{
			// Every public property of the freshly read clone is copied onto this object, ID
			// included, so this ends with the XML's ID, or the clone's own new GUID if the XML has
			// none. Values are copied by reference, so list-valued properties end up shared with
			// the clone, and ConstructAction is reset to Unspecified because the clone never reads
			// it.
			ObjectConstruct theClone = DeserializeFromXml(xml);
			
			PropertyInfo[] thePropertyInfoArray;
			thePropertyInfoArray = theClone.GetType().GetProperties();
			
			foreach (PropertyInfo thePropertyInfo in thePropertyInfoArray)
			{
				Object newValue = thePropertyInfo.GetValue(theClone, null);
				thePropertyInfo.SetValue(this, newValue, null);
			}
			// The clone's lists now belong to this object, so its finalizer must not clear them.
			GC.SuppressFinalize(theClone);
			
		}
		// __________________________________________________________________________
		public virtual void Copy(ObjectConstruct Dest)
		{
			// Copies only ID, ParentID and Name; the destination's Type, Path and ConstructAction
			// stay as they were.
			Dest.ID = this.ID;
			Dest.ParentID = this.ParentID;
			Dest.Name = this.Name;
		}
		// __________________________________________________________________________
		public virtual ObjectConstruct Clone()
		{
			// The base offers no cloning; a call throws unless a derived type overrides it.
			throw new NotSupportedException();
		}
		// __________________________________________________________________________
		public void NewID()
		{ m_ID = "{" + Guid.NewGuid().ToString() + "}"; }
		// __________________________________________________________________________
		public static string GenerateID()
		{ return "{" + Guid.NewGuid().ToString() + "}";}
		// __________________________________________________________________________
		public static string GetTypeString(ConstructType theType)
		{
			string typeString = String.Empty;
			
			// Trigger maps to "Condition", not "Trigger".
			if (theType == ConstructType.WorkFlow)
				typeString = "Workflow";
			else if (theType == ConstructType.Task)
				typeString = "Task";
			else if (theType == ConstructType.Process)
				typeString = "Process";
			else if (theType == ConstructType.Trigger)
				typeString = "Condition";
			else if (theType == ConstructType.Folder)
				typeString = "Folder";
			else if (theType == ConstructType.Agent)
				typeString = "Agent";
			else if (theType == ConstructType.AgentGroup)
				typeString = "Agent Group";				
			else if (theType == ConstructType.User)
				typeString = "User";
			else if (theType == ConstructType.UserGroup)
				typeString = "User Group";
			
			// Any type not listed, such as Undefined, yields an empty string.
			return typeString;
		}
	}
}
