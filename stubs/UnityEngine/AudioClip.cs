// Stand-in: the Unity engine.
namespace UnityEngine
{
	/// <summary>
	/// A sound asset, known here by its name.
	/// </summary>
	public class AudioClip : Object
	{
	}
}
