// Stand-in: the Unity engine.
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// Writes and reads the public fields of an object as JSON.
	/// </summary>
	public static class JsonUtility
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson(object obj)
		{
			return JsonSerializer.Serialize(obj, obj.GetType(), options);
		}

		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, options);
		}
	}
}
