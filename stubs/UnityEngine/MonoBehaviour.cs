// Stand-in: the Unity engine.
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// A script; Engine calls its Awake, Start and Update by name.
	/// </summary>
	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
