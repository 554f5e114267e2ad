// Stand-in: the Unity engine.
using System;

namespace UnityEngine
{
	/// <summary>
	/// The log, written to the console.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
