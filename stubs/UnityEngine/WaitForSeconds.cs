// Stand-in: the Unity engine.
namespace UnityEngine
{
	/// <summary>
	/// Puts a coroutine's next step off by some seconds.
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
