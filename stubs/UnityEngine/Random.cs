// Stand-in: the Unity engine.
namespace UnityEngine
{
	/// <summary>
	/// Random numbers.
	/// </summary>
	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}
