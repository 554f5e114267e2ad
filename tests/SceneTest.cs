using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets the example's scene afresh, with its own save folder and server port.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected readonly string dataPath = Directory.CreateTempSubdirectory().FullName;
	protected readonly string serverUrl;
	protected readonly DatabaseServer server;
	protected Scene scene;

	protected SceneTest()
	{
		TcpListener port = new TcpListener(IPAddress.Loopback, 0);
		port.Start();
		serverUrl = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
		port.Stop();
		server = new DatabaseServer(serverUrl);
		Reload();
	}

	protected SaveData Save => GameSettings.Instance.saveData;

	protected void Reload()
	{
		scene = Scene.Load(dataPath, serverUrl);
		Engine.Frame();
	}

	/// <summary>
	/// A click or another action, then one frame; what the console printed meanwhile.
	/// </summary>
	protected string Do(Action action)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		action();
		Engine.Frame();
		Console.SetOut(console);
		return output.ToString();
	}

	protected static void Shows(string line)
	{
		Assert.Contains(line + Environment.NewLine, Engine.Visible());
	}

	public void Dispose()
	{
		server.Stop();
		Directory.Delete(dataPath, true);
	}
}
