// Unity stand-in: the game's clock, moved on only by Host.Frame (Unity can't run here).
namespace UnityEngine;

public static class Time
{
	public static float time { get; internal set; }

	public static float deltaTime { get; internal set; }

	public static float unscaledTime { get; internal set; }
}
