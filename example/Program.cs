using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The console host: starts the server stand-in, loads the scene, then delivers each typed line as
/// a click, a key or time passing, and prints what is visible after it.
/// </summary>
public static class Program
{
	public static void Main()
	{
		string serverUrl = Environment.GetEnvironmentVariable("DUEL_SERVER_URL") ?? "http://127.0.0.1:5080/";
		string dataPath = Environment.GetEnvironmentVariable("DUEL_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "duel");
		DatabaseServer server = new DatabaseServer(serverUrl);
		Scene scene = Scene.Load(dataPath, serverUrl);
		Engine.Frame();
		Console.Write(Engine.Visible());

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				if (words.Length == 0)
				{
					continue;
				}
				else if (words[0] == "type")
				{
					((InputField)Engine.Get(scene.options, "playerNameInput")).text = line.Substring(4).Trim();
				}
				else if (words[0] == "key")
				{
					Engine.Press(Enum.Parse<KeyCode>(words[1]));
				}
				else if (words[0] == "wait")
				{
					Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
				}
				else
				{
					Click(typeof(Scene).GetField(words[0]).GetValue(scene), words[1], words.Skip(2).ToArray());
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("Can't do that: " + (e.InnerException ?? e).Message);
			}
			Engine.Frame();
			Console.Write(Engine.Visible());
		}
		server.Stop();
	}

	/// <summary>
	/// Calls a public method, the words converted to its parameters; the ones left out take their
	/// default values.
	/// </summary>
	private static void Click(object target, string method, string[] words)
	{
		MethodInfo click = target.GetType().GetMethods().First(m => m.Name == method && m.GetParameters().Length >= words.Length);
		ParameterInfo[] parameters = click.GetParameters();
		object[] values = new object[parameters.Length];
		for (int i = 0; i < values.Length; i++)
		{
			Type type = parameters[i].ParameterType;
			values[i] = i >= words.Length ? parameters[i].DefaultValue : type.IsEnum ? Enum.Parse(type, words[i]) : Convert.ChangeType(words[i], type, CultureInfo.InvariantCulture);
		}
		click.Invoke(target, values);
	}
}
