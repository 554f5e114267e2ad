// Stand-in: the Unity engine.
namespace UnityEngine.UI
{
	/// <summary>
	/// A label on the screen.
	/// </summary>
	public class Text : Component
	{
		public string text;
	}
}
