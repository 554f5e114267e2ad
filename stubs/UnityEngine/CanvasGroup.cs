// Stand-in: the Unity engine.
namespace UnityEngine
{
	/// <summary>
	/// The opacity of a part of the screen.
	/// </summary>
	public class CanvasGroup : Component
	{
		public float alpha = 1;
	}
}
