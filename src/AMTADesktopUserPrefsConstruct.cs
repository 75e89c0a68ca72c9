using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
	/// <summary>
	/// A user's desktop preferences for one client program; the constructor only sets the type tag.
	/// </summary>
	[DataContract]
	public class AMTADesktopUserPrefsConstruct : ObjectConstruct
	{
		public AMTADesktopUserPrefsConstruct() { m_Type = ConstructType.UserPreferences; }
	}
}
