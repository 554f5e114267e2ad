/*
 * Shares player states as custom properties, each keyed by the enum name with a bool value.
 * SetPlayerState writes the local player's properties. Awake subscribes to property changes, and
 * every entry changed by any other player is turned back into a type and value and raised on
 * onOpponentChangeState.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The match's room: player states are Photon properties named after their type.
/// </summary>
public class PhotonController : MonoBehaviour
{
	public enum ChangePlayerStateType
	{
		Ready,
		Rematch,
		CantRematch,
	}

	public delegate void ChangeStateHandler(ChangePlayerStateType type, bool value);
	/// <summary>
	/// Starts with an empty handler, so raising it needs no null check.
	/// </summary>
	public event ChangeStateHandler onOpponentChangeState = delegate { };

	public static PhotonController Instance;

	// Filled by matchmaking.
	public RoomSettings roomSettings;

	private void Awake()
	{
		Instance = this;
		PhotonNetwork.onPlayerPropertiesChanged += OnPlayerPropertiesChanged;
	}

	public void SetPlayerState(ChangePlayerStateType type, bool value)
	{
		// For example, Rematch with true becomes {"Rematch": true}.
		PhotonNetwork.player.SetCustomProperties(new Hashtable { { type.ToString(), value } });
	}

	private void OnPlayerPropertiesChanged(PhotonPlayer player, Hashtable properties)
	{
		// The local player's own changes are ignored.
		if (player != PhotonNetwork.player)
		{
			foreach (DictionaryEntry property in properties)
			{
				// A key that is not a ChangePlayerStateType name, or a value that is not a bool,
				// throws here.
				onOpponentChangeState(Enum.Parse<ChangePlayerStateType>((string)property.Key), (bool)property.Value);
			}
		}
	}
}

[Serializable]
public class RoomSettings
{
	/// <summary>
	/// Index into HeroPreferences.heroSettings.
	/// </summary>
	public int Hero;
	public int Bet;
}
