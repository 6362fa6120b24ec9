// Unity stand-in: the engine's float maths (Unity can't run here).
using System;

namespace UnityEngine;

public static class Mathf
{
	public static float Sqrt(float f)
	{
		return MathF.Sqrt(f);
	}

	public static float Clamp(float value, float min, float max)
	{
		// Throws when min > max; Unity's Clamp does not throw.
		return Math.Clamp(value, min, max);
	}
}
