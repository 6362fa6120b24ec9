// Unity stand-in: the engine's part that runs the scripts, the scene's objects and its frames (Unity can't run here).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Host
{
	public static readonly List<GameObject> Scene = new List<GameObject>();

	internal static readonly List<(MonoBehaviour target, string method, float due, float rate)> Invokes =
		new List<(MonoBehaviour target, string method, float due, float rate)>();

	// Runs one frame: time moves on, Update reaches the enabled scripts, then the invokes that came due.
	public static void Frame(float seconds)
	{
		Time.deltaTime = seconds;
		Time.time += seconds;
		Time.unscaledTime += seconds;

		var behaviours = Scene.Where(o => o.activeSelf).SelectMany(o => o.Components).OfType<MonoBehaviour>();
		foreach (var behaviour in behaviours.Where(b => b.enabled).ToList())
		{
			if (Scene.Contains(behaviour.gameObject))
				behaviour.Call("Update");
		}

		foreach (var invoke in Invokes.Where(i => i.due <= Time.time).ToList())
		{
			if (!Invokes.Remove(invoke) || !Scene.Contains(invoke.target.gameObject))
				continue;
			if (invoke.rate > 0)
				Invokes.Add(invoke with { due = invoke.due + invoke.rate });
			invoke.target.Call(invoke.method);
		}
	}

	// Sets a [SerializeField] as the engine does from the scene, before the object is enabled.
	public static void SetSerialized(Component target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}
