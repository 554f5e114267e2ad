// Stand-in for the Unity engine.
namespace UnityEngine.UI
{
	/// <summary>
	/// A field the player types into; shown like a label.
	/// </summary>
	public class InputField : Text
	{
	}
}
