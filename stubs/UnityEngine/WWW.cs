// Stand-in for the Unity engine.
using System;
using System.Net.Http;

namespace UnityEngine
{
	/// <summary>
	/// Posts a form over HTTP at once and holds the answer, or the error.
	/// </summary>
	public class WWW
	{
		public readonly string text;
		public readonly string error;

		public WWW(string url, WWWForm form)
		{
			try
			{
				using HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false });
				HttpResponseMessage response = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
				text = response.Content.ReadAsStringAsync().Result;
				error = response.IsSuccessStatusCode ? null : response.StatusCode.ToString();
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}
}
