/*
 * Sends rematch answers to the opponent by setting the local player's property of that name to
 * true through PhotonController.
 */
using UnityEngine;

/// <summary>
/// The match's messages to the opponent.
/// </summary>
public class GameMaster : MonoBehaviour
{
	public static GameMaster Instance;

	private void Awake()
	{
		Instance = this;
	}

	public void SendRematch()
	{
		PhotonController.Instance.SetPlayerState(PhotonController.ChangePlayerStateType.Rematch, true);
	}

	public void SendCantRematch()
	{
		PhotonController.Instance.SetPlayerState(PhotonController.ChangePlayerStateType.CantRematch, true);
	}
}
