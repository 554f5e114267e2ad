/*
 * Shows the saved name, the rank derived from experience, the emblem, and the coin and meat
 * counts. Start fills everything once. After later changes, callers must call UpdateHeader for the
 * name, rank or emblem and UpdateCoins for the counters, because nothing refreshes them otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The header over the menus: the player's name, rank, emblem, coins and meats.
/// </summary>
public class UiHeader : MonoBehaviour
{
	public static UiHeader Instance;

	[SerializeField] private Text		playerName;
	[SerializeField] private Text		rank;
	[SerializeField] private Text		coins;
	[SerializeField] private Text		meats;
	[SerializeField] private Image		blazon;
	[SerializeField] private GameObject	optionsIcon;

	private void Awake()
	{
		Instance = this;
	}

	private void Start()
	{
		UpdateHeader();
		UpdateCoins(true, true);
	}

	public void UpdateHeader()
	{
		playerName.text = GameSettings.Instance.saveData.playerName;
		rank.text = RankPreferences.Instance.CurrentRank().ToString();
		blazon.sprite = BlazonManager.Instance.GetPlayerBlazon();
	}

	/// <summary>
	/// The flags pick which counters to redraw; a meat purchase passes false, true. Counts show as
	/// "1,000" for 1000.
	/// </summary>
	public void UpdateCoins(bool coins, bool meats)
	{
		if (coins)
		{
			this.coins.text = Functions.GetNumberFormat(GameSettings.Instance.saveData.player.coins);
		}
		if (meats)
		{
			this.meats.text = Functions.GetNumberFormat(GameSettings.Instance.saveData.player.meats);
		}
	}

	public void SetOptionsIcon(bool value)
	{
		optionsIcon.SetActive(value);
	}
}
