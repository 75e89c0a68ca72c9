/*
 * A workflow construct that keeps its triggers, items, links and variables in untyped lists, which
 * are serialized, plus lookup dictionaries, which are not. ParseWorkflow rebuilds those
 * dictionaries from the lists, indexing items, triggers and links by ID and collecting the inbound
 * and outbound links of each item and trigger. The dictionaries stay null until ParseWorkflow
 * first runs and do not follow later additions or removals in the lists until it runs again,
 * though they point at the same objects. GetConstructID searches the lists directly, so it needs
 * no parse.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AutoMate.Constructs.v11
{
	/// <summary>
	/// The lists are untyped ArrayLists, so these attributes tell both serializers which element
	/// types may appear inside them.
	/// </summary>
	[DataContractAttribute()]
	[XmlInclude(typeof(VariableConstruct))]
	[XmlInclude(typeof(WorkFlowItemConstruct))]
	[XmlInclude(typeof(WorkFlowLinkConstruct))]
	[XmlInclude(typeof(WorkFlowTriggerConstruct))]
	[XmlInclude(typeof(WorkFlowConditionConstruct))]
	[XmlInclude(typeof(WorkFlowJoinerConstruct))]
	[XmlInclude(typeof(WorkFlowWaitConstruct))]
	[XmlInclude(typeof(WorkFlowExclusionConstruct))]
	[XmlInclude(typeof(WorkFlowCommentConstruct))]
	[KnownTypeAttribute(typeof(VariableConstruct))]
	[KnownTypeAttribute(typeof(WorkFlowItemConstruct))]
	[KnownTypeAttribute(typeof(WorkFlowLinkConstruct))]
	[KnownTypeAttribute(typeof(WorkFlowTriggerConstruct))]
	[KnownTypeAttribute(typeof(WorkFlowConditionConstruct))]
	[KnownTypeAttribute(typeof(WorkFlowJoinerConstruct))]
	[KnownTypeAttribute(typeof(WorkFlowWaitConstruct))]
	[KnownTypeAttribute(typeof(WorkFlowExclusionConstruct))]
	[KnownTypeAttribute(typeof(WorkFlowCommentConstruct))]

	public class WorkFlowConstruct : AutomationConstruct
	{
		/// <summary>
		/// A new workflow starts with zoom 100 and the Bent link layout.
		/// </summary>
		protected float m_ZoomFactor = 100;
		protected LinkLayouts m_LinkType = LinkLayouts.Bent;
		protected ArrayList m_Triggers;
		protected ArrayList m_Items;
		protected ArrayList m_Links;
		protected ArrayList m_Variables;

		/// <summary>
		/// The maps from here through the trigger outbound links are rebuilt by ParseWorkflow and
		/// exposed through XmlIgnore properties without DataMember, so they are never serialized.
		/// </summary>
		protected Dictionary<string, WorkFlowItemConstruct> m_ItemIDToItem;
		protected Dictionary<string, WorkFlowTriggerConstruct>	m_TriggerItemIDToTriggerItem;
		protected Dictionary<string, WorkFlowLinkConstruct>	m_LinkIDToLink;
		protected Dictionary<string,List<WorkFlowLinkConstruct>> m_ItemIDToInboundLinks;
		protected Dictionary<string,List<WorkFlowLinkConstruct>> m_ItemIDToOutboundLinks;
		protected Dictionary<string,List<WorkFlowLinkConstruct>> m_TriggerItemIDToInboundLinks;
		protected Dictionary<string,List<WorkFlowLinkConstruct>> m_TriggerItemIDToOutboundLinks;
		protected Dictionary<string, WorkFlowItemConstruct> m_LinkIDToSourceItem;
		protected Dictionary<string, WorkFlowItemConstruct> m_LinkIDToDestinationItem;
		
		/// <summary>
		/// Marked XmlIgnore and not a DataMember, so it is in-memory state only and starts at 0.
		/// </summary>
		protected int m_RetryCount = 0;

		[DataMember]
		public ArrayList Triggers
		{
			get	{ return m_Triggers; }
			set	{ m_Triggers = value; }
		}

		[DataMember]
		public ArrayList Items
		{
			get { return m_Items; }
			set	{ m_Items = value; }
		}

		[DataMember]
		public ArrayList Links
		{
			get	{ return m_Links;}
			set	{ m_Links = value; }
		}

		[DataMember]
		public ArrayList Variables
		{
			get	{ return m_Variables; }
			set	{ m_Variables = value; }
		}

		[DataMember]
		public float ZoomFactor
		{
			get { return m_ZoomFactor; }
			set	{ m_ZoomFactor = value; }
		}
		
		[DataMember]
		public LinkLayouts LinkType
		{
			get	{ return m_LinkType; }
			set { m_LinkType = value; }
		}
		
		[XmlIgnore]
		public Dictionary<string, WorkFlowItemConstruct> ItemIDToItem 
		{
			get{return m_ItemIDToItem;} 
			set {m_ItemIDToItem = value;}
		}
		
		[XmlIgnore]
		public Dictionary<string, WorkFlowTriggerConstruct> TriggerItemIDToTriggerItem 
		{ 
			get {return m_TriggerItemIDToTriggerItem;} 
			set {m_TriggerItemIDToTriggerItem = value;}
		}
		
		[XmlIgnore]
		public Dictionary<string, WorkFlowLinkConstruct> LinkIDToLink 
		{ 
			get {return m_LinkIDToLink;} 
			set {m_LinkIDToLink = value;}
		}
		
		[XmlIgnore]
		public Dictionary<string,List<WorkFlowLinkConstruct>> ItemIDToInboundLinks 
		{
			get {return m_ItemIDToInboundLinks;} 
			set {m_ItemIDToInboundLinks = value;}
		}
		
		[XmlIgnore]
		public Dictionary<string,List<WorkFlowLinkConstruct>> ItemIDToOutboundLinks 
		{
			get {return m_ItemIDToOutboundLinks;} 
			set {m_ItemIDToOutboundLinks = value;}
		}
				
		[XmlIgnore]
		public Dictionary<string,List<WorkFlowLinkConstruct>> TriggerItemIDToInboundLinks 
		{
			get {return m_TriggerItemIDToInboundLinks;} 
			set {m_TriggerItemIDToInboundLinks = value;}
		}
		
		[XmlIgnore]
		public Dictionary<string,List<WorkFlowLinkConstruct>> TriggerItemIDToOutboundLinks 
		{
			get {return m_TriggerItemIDToOutboundLinks;} 
			set {m_TriggerItemIDToOutboundLinks = value;}
		}
		
		[XmlIgnore]
		public int RetryCount
		{
			get { return m_RetryCount; }
			set { m_RetryCount = value; }
		}
		public WorkFlowConstruct()
		{
			m_Type = ConstructType.WorkFlow;
			m_Triggers = new ArrayList();
			m_Items = new ArrayList();
			m_Links = new ArrayList();
			m_Variables = new ArrayList();
		}
		
		public string GetConstructID(string ItemID)
		{
			// Items are searched before triggers, so if both hold the same ID the item's construct
			// ID wins; no match gives an empty string.
			foreach (WorkFlowItemConstruct theWFIConstruct in m_Items)
			{
				if (theWFIConstruct.ID == ItemID)
					return theWFIConstruct.ConstructID;
			}
			
			foreach (WorkFlowItemConstruct theWFTConstruct in m_Triggers)
			{
				if (theWFTConstruct.ID == ItemID)
					return theWFTConstruct.ConstructID;
			}
			
			return string.Empty;
		}
		
		public void ParseWorkflow()
		{
			// Each map is replaced by a new one, so repeated calls never mix old and new entries.
			// Dictionary.Add throws ArgumentException on a duplicate ID, e.g. two items both with
			// ID X; maps built before that point are then new, while later ones keep their old
			// contents.
			ItemIDToItem = new Dictionary<string, WorkFlowItemConstruct>();
			// The foreach casts each element, so Items must hold only WorkFlowItemConstruct
			// objects and Triggers only WorkFlowTriggerConstruct objects, or InvalidCastException
			// is thrown.
			foreach (WorkFlowItemConstruct theWFIConstruct in Items)
				ItemIDToItem.Add(theWFIConstruct.ID, theWFIConstruct);
						
			TriggerItemIDToTriggerItem = new Dictionary<string, WorkFlowTriggerConstruct>();
			foreach (WorkFlowTriggerConstruct theWFTConstruct in Triggers)
				TriggerItemIDToTriggerItem.Add(theWFTConstruct.ID, theWFTConstruct);
				
			LinkIDToLink = new Dictionary<string,WorkFlowLinkConstruct>();
			foreach (WorkFlowLinkConstruct theWFLConstruct in Links)
				LinkIDToLink.Add(theWFLConstruct.ID, theWFLConstruct);
				
			// Every item gets an entry even with no links, so a lookup by a listed item ID finds
			// an empty list instead of failing; the nested loops cost items times links
			// comparisons.
			ItemIDToInboundLinks = new Dictionary<string, List<WorkFlowLinkConstruct>>();
			foreach (WorkFlowItemConstruct theWFIConstruct in Items)
			{
				List<WorkFlowLinkConstruct> theWFLConstructList = new List<WorkFlowLinkConstruct>();
				foreach (WorkFlowLinkConstruct theWFLConstruct in Links)
				{
					// Example: a link with SourceID A and DestinationID B, both items, lands in
					// A's outbound list and B's inbound list; a link whose ends match no item or
					// trigger appears in no list.
					if (theWFLConstruct.DestinationID == theWFIConstruct.ID)
						theWFLConstructList.Add(theWFLConstruct);
				}
				ItemIDToInboundLinks.Add(theWFIConstruct.ID, theWFLConstructList);
			}
				
			ItemIDToOutboundLinks = new Dictionary<string, List<WorkFlowLinkConstruct>>();
			foreach (WorkFlowItemConstruct theWFIConstruct in Items)
			{
				List<WorkFlowLinkConstruct> theWFLConstructList = new List<WorkFlowLinkConstruct>();
				foreach (WorkFlowLinkConstruct theWFLConstruct in Links)
				{
					if (theWFLConstruct.SourceID == theWFIConstruct.ID)
						theWFLConstructList.Add(theWFLConstruct);
				}
				ItemIDToOutboundLinks.Add(theWFIConstruct.ID, theWFLConstructList);
			}
								
			// Triggers get their own maps built the same way; if a trigger and an item share an
			// ID, a link to that ID is listed under both.
			TriggerItemIDToInboundLinks = new Dictionary<string, List<WorkFlowLinkConstruct>>();
			foreach (WorkFlowTriggerConstruct theWFTConstruct in Triggers)
			{
				List<WorkFlowLinkConstruct> theWFLConstructList = new List<WorkFlowLinkConstruct>();
				foreach (WorkFlowLinkConstruct theWFLConstruct in Links)
				{
					if (theWFLConstruct.DestinationID == theWFTConstruct.ID)
						theWFLConstructList.Add(theWFLConstruct);
				}
				TriggerItemIDToInboundLinks.Add(theWFTConstruct.ID, theWFLConstructList);
			}
			
			TriggerItemIDToOutboundLinks = new Dictionary<string, List<WorkFlowLinkConstruct>>();
			foreach (WorkFlowTriggerConstruct theWFTConstruct in Triggers)
			{
				List<WorkFlowLinkConstruct> theWFLConstructList = new List<WorkFlowLinkConstruct>();
				foreach (WorkFlowLinkConstruct theWFLConstruct in Links)
				{
					if (theWFLConstruct.SourceID == theWFTConstruct.ID)
						theWFLConstructList.Add(theWFLConstruct);
				}
				TriggerItemIDToOutboundLinks.Add(theWFTConstruct.ID, theWFLConstructList);
			}
			
		}

	}	
}
