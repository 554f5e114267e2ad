using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The header over the menus: the player's name and emblem.
/// </summary>
public class UiHeader : MonoBehaviour
{
	public static UiHeader Instance;

	[SerializeField] private Text	playerName;
	[SerializeField] private Image	blazon;

	private void Awake()
	{
		Instance = this;
	}

	private void Start()
	{
		UpdateHeader();
	}

	public void UpdateHeader()
	{
		playerName.text = GameSettings.Instance.saveData.playerName;
		blazon.sprite = BlazonManager.Instance.GetPlayerBlazon();
	}
}
