// Stand-in: the Unity engine.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Float maths.
	/// </summary>
	public static class Mathf
	{
		/// <summary>
		/// t is clamped to 0..1, so the result is exactly b once t passes 1.
		/// </summary>
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}
	}
}
