// Stand-in: the Unity engine.
namespace UnityEngine.UI
{
	/// <summary>
	/// A sprite on the screen.
	/// </summary>
	public class Image : Component
	{
		public float fillAmount = 1;

		public Sprite sprite { get; set; }

		// Sizing is the renderer's work.
		public void SetNativeSize()
		{
		}
	}
}
