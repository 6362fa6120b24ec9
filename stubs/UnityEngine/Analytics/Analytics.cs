// Unity stand-in: Unity Analytics, which logs each event it receives (the service can't be reached here).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics;

public static class Analytics
{
	public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
	{
		Debug.Log("[Analytics] " + customEventName + " " + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)));
	}
}
