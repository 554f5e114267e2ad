/*
 * Builds the scene in code. It clears the engine, points the save path at dataPath and joins the
 * room, then adds each manager and screen as its own root object. In this engine AddComponent
 * fills empty fields and runs Awake at once, so each Instance is set as soon as its component is
 * added and the order of the Add calls matters. The options screen, popup and lobby are hidden,
 * and their private links are set by reflection.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The scene: the managers, the header and the screens, with the values a scene file would hold.
/// </summary>
public class Scene
{
	public UiScreenOptions options;
	public UiScreenLobby lobby;
	public UiHeader header;
	public UiManager manager;
	public UiRefillPopup popup;

	public static Scene Load(string dataPath, string serverUrl)
	{
		// Drops the objects and pending coroutines of any earlier load, which would otherwise keep
		// updating and printing.
		Engine.Clear();
		Directory.CreateDirectory(dataPath);
		// Must be set before GameSettings is added, because its Awake reads or writes save.json
		// under this path.
		Application.persistentDataPath = dataPath;

		// JoinRoom resets onPlayerPropertiesChanged to null, so it has to run before
		// PhotonController's Awake subscribes to it.
		PhotonNetwork.JoinRoom();

		Scene scene = new Scene();
		Add<GameSettings>();
		// GetBlazon indexes this list directly, so only blazonID values 0 to 3 are valid.
		Add<BlazonManager>().blazons = new List<Sprite> { Sprite("blazon0"), Sprite("blazon1"), Sprite("blazon2"), Sprite("blazon3") };
		Engine.Set(Add<DatabaseHandler>(), "serverUrl", serverUrl);
		Add<AudioManager>();
		Add<RankPreferences>();
		Add<GameMaster>();
		// Hero 0 selects the first entry of the hero list below, which is the one the refill popup
		// shows.
		Add<PhotonController>().roomSettings = new RoomSettings { Hero = 0, Bet = 100 };
		Add<HeroPreferences>().heroSettings = new List<HeroSettings>
		{
			new HeroSettings { image = Sprite("knight"), imageEnemy = Sprite("knightEnemy") },
			new HeroSettings { image = Sprite("archer"), imageEnemy = Sprite("archerEnemy"), imageEnemyScale = 0.8f },
		};
		scene.manager = Add<UiManager>();
		scene.header = Add<UiHeader>();
		scene.options = Add<UiScreenOptions>();
		// Hidden only after Awake has already run on it.
		scene.options.gameObject.SetActive(false);
		scene.popup = Add<UiRefillPopup>();
		scene.popup.gameObject.SetActive(false);

		scene.lobby = Add<UiScreenLobby>();
		scene.lobby.gameObject.SetActive(false);
		Engine.Set(scene.lobby, "gameTips", new[] { "Tip: block first.", "Tip: meat refills stamina.", "Tip: a win pays both stakes." });
		Engine.Set(scene.lobby, "gameTipsSprite", new[] { Sprite("tip0"), Sprite("tip1"), Sprite("tip2") });
		// Replacing these fields also detaches the children made for them, so they no longer
		// appear in the printed scene.
		Engine.Set(scene.lobby, "staminaDetails", scene.popup);
		Engine.Set(scene.lobby, "staminaDetailsGO", scene.popup.gameObject);
		// rematchButtonGO was filled with a new child object when the lobby was added; the button
		// is placed on that object.
		Engine.Set(scene.lobby, "rematchButton", ((GameObject)Engine.Get(scene.lobby, "rematchButtonGO")).AddComponent(typeof(UnityEngine.UI.Button)));
		// Indexed by UiManager.Screens: Play is null, so switching to it hides the current screen
		// and shows none.
		Engine.Set(scene.manager, "screens", new UiScreen[] { null, scene.lobby });
		return scene;
	}

	private static T Add<T>() where T : Component
	{
		return (T)new GameObject(typeof(T).Name).AddComponent(typeof(T));
	}

	private static Sprite Sprite(string name)
	{
		return new Sprite { name = name };
	}
}
