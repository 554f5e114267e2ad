// Stand-in: the Unity engine.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The fields of a form to post.
	/// </summary>
	public class WWWForm
	{
		internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();

		public void AddField(string fieldName, string value)
		{
			fields[fieldName] = value;
		}
	}
}
