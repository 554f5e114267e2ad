// Stand-in for the Unity engine.
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The application's settings; the host sets persistentDataPath.
	/// </summary>
	public static class Application
	{
		public static string persistentDataPath;
		public static string identifier = "com.example.duel";

		public static string version => Assembly.Load("Assembly-CSharp").GetName().Version.ToString(3);

		/// <summary>
		/// The device would open the address; here it is printed.
		/// </summary>
		public static void OpenURL(string url)
		{
			Debug.Log("Open URL: " + url);
		}
	}
}
