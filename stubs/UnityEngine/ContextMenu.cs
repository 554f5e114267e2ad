// Stand-in: the Unity engine.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Names a method in the editor's menu.
	/// </summary>
	public class ContextMenu : Attribute
	{
		public ContextMenu(string itemName)
		{
		}
	}
}
