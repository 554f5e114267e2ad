/*
 * On Awake, loads the player's SaveData from save.json in persistentDataPath, or creates default
 * data and writes it at once. Other classes change saveData in place and call SaveAll to store it.
 * Hero stamina lives outside SaveData and is not written by SaveAll. A new player starts with 1000
 * coins and 10 meats.
 */
using System;
using System.IO;
using UnityEngine;

public enum PlayerNameType
{
	@default,
	settings,
}

/// <summary>
/// The player's saved data, kept as JSON in Application.persistentDataPath.
/// </summary>
public class GameSettings : MonoBehaviour
{
	public static GameSettings Instance;

	public SaveData saveData;

	/// <summary>
	/// Built on each use, so it follows whatever persistentDataPath holds at that moment.
	/// </summary>
	private string SavePath => Path.Combine(Application.persistentDataPath, "save.json");

	private void Awake()
	{
		Instance = this;
		if (File.Exists(SavePath))
		{
			// SaveAll writes every public field, so an id read back here replaces the new one made
			// by the field initializer.
			saveData = JsonUtility.FromJson<SaveData>(File.ReadAllText(SavePath));
		}
		else
		{
			// Saved at once, so that a new player's id is made only once.
			saveData = new SaveData();
			SaveAll();
		}
	}

	public void SaveAll()
	{
		File.WriteAllText(SavePath, JsonUtility.ToJson(saveData));
	}
}

[Serializable]
public class SaveData
{
	public string playerName = "Player";
	/// <summary>
	/// A fresh id is made each time SaveData is constructed; only the saved one lasts.
	/// </summary>
	public string playerId = Guid.NewGuid().ToString("N");
	public PlayerNameType playerNameType;
	public bool soundEnabled = true;
	public bool musicEnabled = true;
	public int blazonID;
	public PlayerData player = new PlayerData();
	public PlayerStats stats = new PlayerStats();
}

[Serializable]
public class PlayerData
{
	public int coins = 1000;
	public int meats = 10;
	public int exp;
}

[Serializable]
public class PlayerStats
{
	public int coinsWon;
	public int matchesWon;
	public int matchesCurrentWinStreak;
	public int matchesWinStreak;
	public int matchesLost;
}
