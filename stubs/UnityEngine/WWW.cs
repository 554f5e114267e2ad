// Stand-in: the Unity engine.
using System;
using System.Net.Http;

namespace UnityEngine
{
	/// <summary>
	/// Posts a form over HTTP at once and holds the answer; no answer leaves text null.
	/// </summary>
	public class WWW
	{
		public readonly string text;

		public WWW(string url, WWWForm form)
		{
			try
			{
				using HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false });
				HttpResponseMessage response = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
				text = response.Content.ReadAsStringAsync().Result;
			}
			catch (AggregateException)
			{
			}
		}
	}
}
