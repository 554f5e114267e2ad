// Stand-in: the Unity engine.
namespace UnityEngine
{
	/// <summary>
	/// A game object's parent, position and scale.
	/// </summary>
	public class Transform : Component
	{
		public Transform parent { get; internal set; }

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
	}
}
