// Unity stand-in: the player's preferences, kept in memory (Unity can't run here).
using System.Collections.Generic;

namespace UnityEngine;

public static class PlayerPrefs
{
	/// <summary>
	/// Unlike Unity's, these values are lost when the process ends.
	/// </summary>
	private static readonly Dictionary<string, object> _values = new Dictionary<string, object>();

	public static int GetInt(string key, int defaultValue = 0)
	{
		return _values.TryGetValue(key, out var value) ? (int)value : defaultValue;
	}

	public static void SetInt(string key, int value)
	{
		_values[key] = value;
	}

	public static string GetString(string key, string defaultValue = "")
	{
		return _values.TryGetValue(key, out var value) ? (string)value : defaultValue;
	}

	public static void SetString(string key, string value)
	{
		_values[key] = value;
	}
}
