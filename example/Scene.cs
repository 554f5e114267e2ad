using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The scene that the host loads: the managers, the header and the screens, with the values a scene
/// file would hold.
/// </summary>
public class Scene
{
	public UiScreenOptions options;
	public UiHeader header;
	public UiManager manager;

	public static Scene Load(string dataPath, string serverUrl)
	{
		Engine.Clear();
		Directory.CreateDirectory(dataPath);
		Application.persistentDataPath = dataPath;

		Scene scene = new Scene();
		Add<GameSettings>();
		Add<BlazonManager>().blazons = new List<Sprite> { Sprite("blazon0"), Sprite("blazon1"), Sprite("blazon2"), Sprite("blazon3") };
		Engine.Set(Add<DatabaseHandler>(), "serverUrl", serverUrl);
		Add<AudioManager>();
		scene.manager = Add<UiManager>();
		scene.header = Add<UiHeader>();
		scene.options = Add<UiScreenOptions>();
		scene.options.gameObject.SetActive(false);
		return scene;
	}

	private static T Add<T>() where T : Component
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	private static Sprite Sprite(string name)
	{
		return new Sprite { name = name };
	}
}
