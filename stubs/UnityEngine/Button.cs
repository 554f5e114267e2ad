// Stand-in: the Unity engine.
namespace UnityEngine.UI
{
	/// <summary>
	/// A button; the host delivers its clicks.
	/// </summary>
	public class Button : Component
	{
		public bool interactable = true;
	}
}
