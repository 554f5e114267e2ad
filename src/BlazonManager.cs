using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The emblems a player can wear, by id.
/// </summary>
public class BlazonManager : MonoBehaviour
{
	public static BlazonManager Instance;

	public List<Sprite> blazons;

	private void Awake()
	{
		Instance = this;
	}

	public Sprite GetBlazon(int id)
	{
		return blazons[id];
	}

	public Sprite GetPlayerBlazon()
	{
		return GetBlazon(GameSettings.Instance.saveData.blazonID);
	}
}
