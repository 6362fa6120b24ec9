// Unity stand-in: a part of a scene object (Unity can't run here).
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Component : Object
{
	public GameObject gameObject { get; internal set; }

	public Transform transform => gameObject.transform;

	public T GetComponent<T>() => gameObject.Components.OfType<T>().FirstOrDefault();

	// Calls a script's method by name, private ones too, as Unity does.
	internal void Call(string method)
	{
		GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}
}
