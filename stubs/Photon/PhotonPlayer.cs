// Stand-in for Photon networking: one joined room, no server.
using System.Collections;

/// <summary>
/// A player in the room, with the custom properties that the room shares.
/// </summary>
public class PhotonPlayer
{
	public readonly Hashtable CustomProperties = new Hashtable();

	public void SetCustomProperties(Hashtable properties)
	{
		foreach (DictionaryEntry property in properties)
		{
			CustomProperties[property.Key] = property.Value;
		}
		PhotonNetwork.onPlayerPropertiesChanged?.Invoke(this, properties);
	}
}
