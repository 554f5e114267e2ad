// Stand-in: the Unity engine.
namespace UnityEngine.UI
{
	/// <summary>
	/// A field the player types into.
	/// </summary>
	public class InputField : Text
	{
	}
}
