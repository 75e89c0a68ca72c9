using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11
{
	/// <summary>
	/// A user's desktop preferences for one client program; the constructor only sets the type tag.
	/// </summary>
	[DataContract]
	public class AMADesktopUserPrefsConstruct : ObjectConstruct
	{
		public AMADesktopUserPrefsConstruct() { m_Type = ConstructType.UserPreferences; }
	}
}
