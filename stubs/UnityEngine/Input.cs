// Stand-in: the Unity engine.
namespace UnityEngine
{
	public enum KeyCode
	{
		Q,
	}

	/// <summary>
	/// The keyboard: Engine.Press holds a key down for one frame.
	/// </summary>
	public static class Input
	{
		internal static KeyCode? pressed;

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed == key;
		}
	}
}
