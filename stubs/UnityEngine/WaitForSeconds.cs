// Stand-in for the Unity engine.
namespace UnityEngine
{
	/// <summary>
	/// Yielded by a coroutine to resume once Time.time has moved on by the seconds.
	/// </summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
