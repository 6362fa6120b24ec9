/*
 * Passes one named event and its parameters straight to Unity Analytics.
 */
using System.Collections.Generic;
using UnityEngine.Analytics;

public static class MediatorUnityAnalytics
{
	public static void SendEvent(string eventName, Dictionary<string, object> parameters)
	{
		Analytics.CustomEvent(eventName, parameters);
	}
}
