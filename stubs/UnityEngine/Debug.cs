// Unity stand-in: the engine's log, written to the console (Unity can't run here).
using System;

namespace UnityEngine;

public static class Debug
{
	public static void Log(object message)
	{
		Console.WriteLine(message);
	}

	public static void LogWarning(object message)
	{
		Console.WriteLine("Warning: " + message);
	}

	public static void LogFormat(string format, params object[] args)
	{
		Console.WriteLine(format, args);
	}
}
