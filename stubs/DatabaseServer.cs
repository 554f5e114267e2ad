// Stand-in for the game's backend server.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

/// <summary>
/// Nickname changes and leaderboard ranks over loopback HTTP, kept in memory; prints each request.
/// </summary>
public class DatabaseServer
{
	public readonly Dictionary<string, string> names = new Dictionary<string, string>();
	public readonly Dictionary<string, int> ranks = new Dictionary<string, int>();
	private readonly HttpListener listener = new HttpListener();
	private bool stopped;

	public DatabaseServer(string prefix)
	{
		listener.Prefixes.Add(prefix);
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	public void Stop()
	{
		stopped = true;
		listener.Close();
	}

	private void Serve()
	{
		try
		{
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				string request = context.Request.Url.AbsolutePath;
				string body = new StreamReader(context.Request.InputStream).ReadToEnd();
				string answer = Answer(request, HttpUtility.ParseQueryString(body));
				Console.WriteLine("Server: {0} {1} -> {2}", request, body, answer);
				context.Response.Close(Encoding.UTF8.GetBytes(answer), false);
			}
		}
		catch (Exception) when (stopped)
		{
		}
	}

	private string Answer(string request, NameValueCollection form)
	{
		string id = form["id"];
		string name = form["name"] ?? "";
		if (request == "/leaderboard")
		{
			ranks[id] = int.Parse(form["rank"]);
			return "OK";
		}
		if (name.Length < 1 || name.Length > 16 || !name.All(char.IsLetterOrDigit)) return "INVALID";
		if (names.Any(held => held.Value == name && held.Key != id)) return "TAKEN";
		names[id] = name;
		return "OK";
	}
}
