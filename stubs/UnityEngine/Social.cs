// Unity stand-in: the Game Center sign-in, whose player the host sets (Unity and Game Center can't run here).
using UnityEngine.SocialPlatforms;

namespace UnityEngine;

public static class Social
{
	public static LocalUser localUser { get; } = new LocalUser();
}
