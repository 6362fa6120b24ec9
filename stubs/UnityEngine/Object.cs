// Unity stand-in: the base of the engine's objects (Unity can't run here).
namespace UnityEngine;

public class Object
{
	// Only whole objects are destroyed: they leave the scene and get no more frames.
	public static void Destroy(Object obj)
	{
		// Immediate here; Unity destroys at the end of the frame.
		Host.Scene.Remove(obj as GameObject);
	}
}
