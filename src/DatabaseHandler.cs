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
	/// The name is stored and saved before the callback, only when the server accepts it; TAKEN
	/// and no answer both give Failed.
	/// </summary>
	public IEnumerator IE_RequestChangePlayername(string playerName, Action<NicknameStatus> callback)
	{
		WWWForm form = new WWWForm();
		form.AddField("id", GameSettings.Instance.saveData.playerId);
		form.AddField("name", playerName);
		WWW www = new WWW(serverUrl + "changename", form);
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
}
