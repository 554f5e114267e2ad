// Stand-in for the Unity engine.
namespace UnityEngine.UI
{
	/// <summary>
	/// A sprite on the screen, filled in part when fillAmount is below 1.
	/// </summary>
	public class Image : Component
	{
		public float fillAmount = 1;

		public Sprite sprite { get; set; }

		/// <summary>
		/// Sizing is the renderer's work, which is not here.
		/// </summary>
		public void SetNativeSize()
		{
		}
	}
}
