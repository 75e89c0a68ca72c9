using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
	/// <summary>
	/// A connection to a credential vault; the constructor only sets the type tag.
	/// </summary>
	[DataContract]
	public class VaultConnectionConstruct : ObjectConstruct
	{
		public VaultConnectionConstruct() { m_Type = ConstructType.VaultConnection; }
	}
}
