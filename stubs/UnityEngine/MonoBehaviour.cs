// Unity stand-in: the base of the game's scripts (Unity can't run here).
namespace UnityEngine;

public class MonoBehaviour : Component
{
	public bool enabled { get; set; } = true;

	public void Invoke(string methodName, float time)
	{
		InvokeRepeating(methodName, time, 0f);
	}

	public void InvokeRepeating(string methodName, float time, float repeatRate)
	{
		Host.Invokes.Add((this, methodName, Time.time + time, repeatRate));
	}

	public void CancelInvoke(string methodName)
	{
		Host.Invokes.RemoveAll(i => i.target == this && i.method == methodName);
	}
}
