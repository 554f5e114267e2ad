// Stand-in: the Unity engine.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Marks a private field that the scene fills.
	/// </summary>
	public class SerializeField : Attribute
	{
	}
}
