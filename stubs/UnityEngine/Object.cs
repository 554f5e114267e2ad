// Stand-in for the Unity engine.
namespace UnityEngine
{
	/// <summary>
	/// Base of everything the engine names: game objects, components and assets.
	/// </summary>
	public class Object
	{
		public string name;
	}
}
