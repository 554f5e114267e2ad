// Stand-in: the Unity engine.
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The application's settings; an address to open is printed.
	/// </summary>
	public static class Application
	{
		public static string persistentDataPath;
		public static string identifier = "com.example.duel";

		public static string version => Assembly.Load("Assembly-CSharp").GetName().Version.ToString(3);

		public static void OpenURL(string url)
		{
			Debug.Log("Open URL: " + url);
		}
	}
}
