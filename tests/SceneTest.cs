/*
 * Gives each test a fresh scene, loaded from its own temporary save folder and talking to a local
 * database server on its own port. Console output is captured for the test to read. Tests run one
 * at a time because the console writer is shared across the process.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets the example's scene afresh, with its own save folder and server port.
/// </summary>
public abstract class SceneTest : IDisposable
{
	/// <summary>
	/// Each test instance takes the next port: 5200, then 5201, and so on.
	/// </summary>
	private static int port = 5200;
	protected readonly string dataPath = Directory.CreateTempSubdirectory().FullName;
	protected readonly string serverUrl = $"http://127.0.0.1:{port++}/";
	protected readonly DatabaseServer server;
	protected readonly StringWriter output = new StringWriter();
	private readonly TextWriter console = Console.Out;
	protected Scene scene;

	protected SceneTest()
	{
		Console.SetOut(output);
		server = new DatabaseServer(serverUrl);
		Reload();
	}

	protected SaveData Save => GameSettings.Instance.saveData;

	protected void Reload()
	{
		// Loads from the same folder, so saved data survives a reload.
		scene = Scene.Load(dataPath, serverUrl);
		Engine.Frame();
	}

	protected static void Do(Action click)
	{
		click();
		// The frame after each click lets the scene show the result.
		Engine.Frame();
	}

	protected static void Shows(params string[] lines)
	{
		foreach (string line in lines)
		{
			// The trailing newline makes the match end at the end of a line, so "/coins: 900" does
			// not match "/coins: 9000".
			Assert.Contains(line + "\n", Engine.Visible());
		}
	}

	public void Dispose()
	{
		// Console output is restored before the server stops and the folder is deleted.
		Console.SetOut(console);
		server.Stop();
		Directory.Delete(dataPath, true);
	}
}
