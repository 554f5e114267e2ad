/*
 * Starts the loopback name server and builds the scene, both using one server address, then reads
 * console lines until input ends. The first word of each line picks an action: typing into the
 * options screen's name field, setting an opponent property, pressing a key for one frame, waiting
 * some seconds, or otherwise calling a public method of a Scene field with the rest of the words
 * as arguments. After every line, even an empty or failed one, one frame runs and the visible
 * scene is printed.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The console host: delivers each typed line to the scene and prints what is visible after it.
/// </summary>
public static class Program
{
	public static void Main()
	{
		string serverUrl = Environment.GetEnvironmentVariable("DUEL_SERVER_URL") ?? "http://127.0.0.1:5080/";
		DatabaseServer server = new DatabaseServer(serverUrl);
		Scene scene = Scene.Load(Environment.GetEnvironmentVariable("DUEL_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "duel"), serverUrl);
		scene.lobby.onAnimationsDone += delegate { Console.WriteLine("onAnimationsDone: the match would start here"); };

		// Starting from an empty line prints the untouched scene before any input, and ReadLine
		// returns null at end of input, which ends the loop.
		for (string line = ""; line != null; line = Console.ReadLine())
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				switch (words.FirstOrDefault())
				{
					case null:
						break;
					case "type":
						((InputField)Engine.Get(scene.options, "playerNameInput")).text = line.Substring(4).Trim();
						break;
					case "opponent":
						// For example "opponent Rematch true" sets that property on the opponent,
						// which raises onPlayerPropertiesChanged and so reaches PhotonController
						// as an opponent change.
						PhotonNetwork.otherPlayers[0].SetCustomProperties(new Hashtable { { words[1], bool.Parse(words[2]) } });
						break;
					case "key":
						Engine.Press(Enum.Parse<KeyCode>(words[1]));
						break;
					case "wait":
						// Parsed with the invariant culture so "0.5" means half a second
						// everywhere; "wait 1" runs Math.Round(1 / 0.05) = 20 frames.
						Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
						break;
					default:
						// For example "manager SwitchToScreen Lobby 0" finds the manager field and
						// calls SwitchToScreen with the enum value Lobby and the delay 0.
						Click(typeof(Scene).GetField(words[0]).GetValue(scene), words[1], words.Skip(2).ToArray());
						break;
				}
			}
			catch (Exception e)
			{
				// Errors thrown inside an invoked method arrive wrapped in
				// TargetInvocationException, so the inner message is the useful one.
				Console.WriteLine("Can't do that: " + (e.InnerException ?? e).Message);
			}
			Engine.Frame();
			Console.Write(Engine.Visible());
		}
		server.Stop();
	}

	private static void Click(object target, string method, string[] words)
	{
		// Takes the first public method of that name with at least as many parameters as words;
		// when none matches, First throws.
		MethodInfo click = target.GetType().GetMethods().First(m => m.Name == method && m.GetParameters().Length >= words.Length);
		// Parameters past the given words take their declared default values.
		object[] values = click.GetParameters().Select((parameter, i) => i >= words.Length ? parameter.DefaultValue
			: parameter.ParameterType.IsEnum ? Enum.Parse(parameter.ParameterType, words[i])
			: Convert.ChangeType(words[i], parameter.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		click.Invoke(target, values);
	}
}
