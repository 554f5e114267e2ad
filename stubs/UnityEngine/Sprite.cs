// Stand-in: the Unity engine.
namespace UnityEngine
{
	/// <summary>
	/// An image asset, known here by its name.
	/// </summary>
	public class Sprite : Object
	{
	}
}
