/*
 * Holds a hero's images and stamina. UseStamina takes one point and never goes below zero.
 * BuyStamina charges the price from the saved coins or meats: meats refill stamina to the upgraded
 * maximum, while coins add one point up to that maximum. When the player cannot pay, a notice
 * shows for 2 seconds and nothing changes.
 */
using System;
using UnityEngine;

public enum Currency
{
	coins,
	meats,
}

/// <summary>
/// A hero's images and stamina: each match uses one, and more can be bought.
/// </summary>
[Serializable]
public class HeroSettings
{
	public Sprite image;
	public Sprite imageEnemy;
	public float imageEnemyScale = 1;
	public int stamina = 5;
	public int maxStamina = 5;
	public int upgradeLevel;

	public int GetUpgradeMaxStaminaValue()
	{
		// For example, maxStamina 5 with upgradeLevel 2 gives 7.
		return maxStamina + upgradeLevel;
	}

	public void UseStamina()
	{
		stamina = Math.Max(stamina - 1, 0);
	}

	public void BuyStamina(Currency currency, int price)
	{
		PlayerData player = GameSettings.Instance.saveData.player;
		bool meats = currency == Currency.meats;
		if ((meats ? player.meats : player.coins) < price)
		{
			// Shows "NOT ENOUGH COINS" or "NOT ENOUGH MEATS".
			UiManager.Instance.NotifyOnScreen("NOT ENOUGH " + currency.ToString().ToUpper(), 2);
			return;
		}

		if (meats)
		{
			player.meats -= price;
		}
		else
		{
			player.coins -= price;
		}
		// With stamina 3 and a maximum of 7, meats give 7 and coins give 4; coins at 7 leave it at
		// 7.
		stamina = meats ? GetUpgradeMaxStaminaValue() : Math.Min(stamina + 1, GetUpgradeMaxStaminaValue());
		GameSettings.Instance.SaveAll();
		// Only the counter of the spent currency is refreshed.
		UiHeader.Instance.UpdateCoins(!meats, meats);
	}
}
