// Stand-in for the Unity engine.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Names a method in the editor's menu; nothing here reads it.
	/// </summary>
	public class ContextMenu : Attribute
	{
		public ContextMenu(string itemName)
		{
		}
	}
}
