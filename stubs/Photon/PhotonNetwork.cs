// Stand-in for Photon networking: one joined room, no server.
using System;
using System.Collections;

/// <summary>
/// The joined room: the local player, one opponent and a notice of each change.
/// </summary>
public static class PhotonNetwork
{
	public static bool connected;
	public static PhotonPlayer player;
	public static PhotonPlayer[] otherPlayers;
	public static Action<PhotonPlayer, Hashtable> onPlayerPropertiesChanged;

	// In place of matchmaking.
	public static void JoinRoom()
	{
		connected = true;
		player = new PhotonPlayer();
		otherPlayers = new[] { new PhotonPlayer() };
		onPlayerPropertiesChanged = null;
	}

	public static void Disconnect()
	{
		connected = false;
	}
}
