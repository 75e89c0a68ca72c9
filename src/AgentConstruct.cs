using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
	/// <summary>
	/// An agent, the machine that runs tasks; the constructor only sets the type tag.
	/// </summary>
	[DataContract]
	public class AgentConstruct : AutomationConstruct
	{
		public AgentConstruct() { m_Type = ConstructType.Agent; }
	}
}
