// Stand-in: the Unity engine.
namespace UnityEngine
{
	/// <summary>
	/// The frame clock, moved on by Engine.
	/// </summary>
	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }
	}
}
