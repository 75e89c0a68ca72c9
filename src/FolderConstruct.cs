/*
 * Folder kind of automation construct, visible to COM under a fixed GUID; its constructor only
 * sets the inherited type field to Folder, which the Type data member then carries through
 * serialization.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using AutoMate.Constructs;
using AutoMate.Constructs.v11;

namespace AutoMate.Constructs.v11
{		
	[DataContractAttribute()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[GuidAttribute("1AABB484-60C7-4753-9060-12294E128351")]
	[ComVisibleAttribute(true)]
	public class FolderConstruct : AutomationConstruct
	{
		// -------------------------------------------------------------------------
		// Constructors - Dectructors
		// -------------------------------------------------------------------------
		public FolderConstruct() { m_Type = ConstructType.Folder; }
	}
}
