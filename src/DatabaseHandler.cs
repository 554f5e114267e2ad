/*
 * Posts forms holding the saved player id and a name to serverUrl plus a path. Each method is a
 * coroutine that yields the request until it finishes. A name change stores and saves the name
 * only when the answer is "OK"; "INVALID" gives NotValid, and every other answer gives Failed. The
 * leaderboard post ignores the answer.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Requests to the game's server at serverUrl.
/// </summary>
public class DatabaseHandler : MonoBehaviour
{
	public enum NicknameStatus
	{
		OK,
		Failed,
		NotValid,
	}

	public static DatabaseHandler Instance;

	[SerializeField] private string serverUrl;

	private void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Reads the player id from GameSettings, so GameSettings must have awakened first.
	/// </summary>
	private static WWWForm Form(string playerName)
	{
		WWWForm form = new WWWForm();
		form.AddField("id", GameSettings.Instance.saveData.playerId);
		form.AddField("name", playerName);
		return form;
	}

	// TAKEN and no answer both give Failed.
	public IEnumerator IE_RequestChangePlayername(string playerName, Action<NicknameStatus> callback)
	{
		WWW www = new WWW(serverUrl + "changename", Form(playerName));
		yield return www;

		if (www.text == "OK")
		{
			GameSettings.Instance.saveData.playerName = playerName;
			GameSettings.Instance.SaveAll();
			callback(NicknameStatus.OK);
		}
		else
		{
			callback(www.text == "INVALID" ? NicknameStatus.NotValid : NicknameStatus.Failed);
		}
	}

	public IEnumerator IE_RequestUpdateLeaderboard(int rank)
	{
		// Sends the name already saved, not a new one.
		WWWForm form = Form(GameSettings.Instance.saveData.playerName);
		form.AddField("rank", rank.ToString());
		yield return new WWW(serverUrl + "leaderboard", form);
	}
}
