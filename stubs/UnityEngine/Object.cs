// Stand-in: the Unity engine.
namespace UnityEngine
{
	/// <summary>
	/// Base of game objects, components and assets.
	/// </summary>
	public class Object
	{
		public string name;
	}
}
