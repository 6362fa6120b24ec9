// Unity stand-in: the signed-in Game Center player, empty until the host signs one in (Game Center can't run here).
namespace UnityEngine.SocialPlatforms;

public class LocalUser
{
	/// <summary>
	/// Settable here; Unity's id is read-only.
	/// </summary>
	public string id { get; set; } = string.Empty;
}
