// Unity stand-in: a scene object holding components (Unity can't run here).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
	internal readonly List<Component> Components = new List<Component>();

	public GameObject()
	{
		transform = AddComponent<Transform>();
		Host.Scene.Add(this);
	}

	public Transform transform { get; }

	public bool activeSelf { get; private set; } = true;

	public T AddComponent<T>() where T : Component, new()
	{
		var component = new T { gameObject = this };
		Components.Add(component);
		// This stub calls only OnEnable here; Unity calls Awake before it.
		if (activeSelf && component is MonoBehaviour behaviour)
			behaviour.Call("OnEnable");
		return component;
	}

	public void SetActive(bool value)
	{
		if (activeSelf == value)
			return;
		activeSelf = value;
		foreach (var behaviour in Components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
			behaviour.Call(value ? "OnEnable" : "OnDisable");
	}
}
