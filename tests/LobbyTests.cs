/*
 * Drives the lobby through its Prepare and Execute methods and plays the opponent by setting
 * custom properties on the first entry of PhotonNetwork.otherPlayers. Each test starts from a
 * prepared lobby that is already shown. Results are checked against visible lines, saved stats and
 * server ranks. PlayMatch chains a whole match: the opponent joins, the pot animation gets four
 * seconds, the aftermatch is prepared, and the lobby is shown again.
 */
using System.Collections;
using UnityEngine;
using Xunit;

/// <summary>
/// The lobby's jobs, with the opponent played through the Photon stand-in.
/// </summary>
public class LobbyTests : SceneTest
{
	private readonly HeroSettings hero;
	/// <summary>
	/// Counts raises of the lobby's onAnimationsDone event. The tests expect one raise for each pot
	/// animation that plays while the lobby is shown, and one for each press of the Q key.
	/// </summary>
	private int animationsDone;

	public LobbyTests()
	{
		hero = HeroPreferences.Instance.heroSettings[0];
		// Subscribed before PrepareLobby runs, so a raise during preparation would be counted too.
		scene.lobby.onAnimationsDone += delegate { animationsDone++; };
		Do(scene.lobby.PrepareLobby);
		Show(UiManager.Screens.Lobby);
	}

	private void Show(UiManager.Screens screen)
	{
		Do(() => scene.manager.SwitchToScreen(screen, 0));
	}

	private void InitOpponent()
	{
		Do(() => scene.lobby.InitOpponent("Bob", 1, 2, 3));
	}

	private void Opponent(string state, bool value)
	{
		// Sets one property on the other player and then runs a frame, so the lobby reacts as it
		// would to a change made by the remote opponent.
		Do(() => PhotonNetwork.otherPlayers[0].SetCustomProperties(new Hashtable { { state, value } }));
	}

	private void PlayMatch(bool winner, bool disconnected = false)
	{
		InitOpponent();
		// Four seconds is enough for the pot animation to finish, as
		// TheOpponentJoiningTakesBothStakesIntoThePot shows.
		Engine.Run(4);
		Do(() => scene.lobby.PrepareAftermatch(winner, false, disconnected));
		Show(UiManager.Screens.Lobby);
		// The lobby is shown again and 1.5 seconds run before callers check the aftermatch.
		Engine.Run(1.5f);
	}

	[Fact]
	public void PreparingShowsThePlayerStakeTipAndStamina()
	{
		hero.stamina = 3;
		Engine.Frame();

		// A stamina of 3 out of 5 gives the fill of 60% (3 / 5 = 0.6).
		Shows("Lobby/playerName: Player", "/playerBlazon: [blazon0]", "/playerImage: [knight]", "/playerBet: 100", "/cancelButton", "/stamina: 3/5", "/staminaFill: [] fill 60%");
		Assert.Contains("/gameTipsText: Tip:", Engine.Visible());
	}

	[Fact]
	public void TheOpponentJoiningTakesBothStakesIntoThePot()
	{
		InitOpponent();

		// Joining takes the 100 stake from the coins, leaving 900, and costs one point of stamina.
		Shows("Lobby/opponentName: Bob", "/opponentBlazon: [blazon2]", "/opponentImage: [archerEnemy] mirrored", "/opponentBet: 100", "/coins: 900", "uiHeaderGame/opponentRank: 3");
		Assert.Equal(4, hero.stamina);
		Engine.Run(0.5f);
		// Half a second in, the pot has not counted up yet.
		Shows("/rewardText: 0");
		Engine.Run(4);
		// The pot ends at both stakes, 100 + 100 = 200, and the player's bet drops to 0.
		Shows("/rewardText: 200", "/playerBet: 0");
		Assert.Equal(1, animationsDone);
	}

	[Fact]
	public void ThePotWaitsForAHiddenLobby()
	{
		// With the Play screen shown, the lobby is hidden and its pot animation waits until the
		// lobby is shown.
		Show(UiManager.Screens.Play);
		InitOpponent();
		Engine.Run(4);
		Assert.Equal(0, animationsDone);

		Show(UiManager.Screens.Lobby);
		Engine.Run(4);
		Assert.Equal(1, animationsDone);
	}

	[Fact]
	public void AWinPaysAndCountsALossEndsTheStreakAndADisconnectIsAWin()
	{
		PlayMatch(true);

		// A win pays the 200 pot on top of the 900 left after the stake, giving 1100. It also adds
		// one win, one streak step and one exp, and records rank 1 on the server.
		Assert.Equal((1100, 200, 1, 1, 1, 1), (Save.player.coins, Save.stats.coinsWon, Save.stats.matchesWon, Save.stats.matchesCurrentWinStreak, Save.stats.matchesWinStreak, Save.player.exp));
		Shows("/coins: 1,100");
		Assert.Equal(1, server.ranks[Save.playerId]);

		// PrepareLobby runs before each further match, so the next one starts from a fresh pot.
		Do(scene.lobby.PrepareLobby);
		PlayMatch(false);
		// A loss takes the 100 stake with no payout, so 1100 becomes 1000. The current streak
		// resets to 0, while the best streak stays at 1.
		Assert.Equal((1000, 1, 0, 1), (Save.player.coins, Save.stats.matchesLost, Save.stats.matchesCurrentWinStreak, Save.stats.matchesWinStreak));

		Do(scene.lobby.PrepareLobby);
		PlayMatch(false, true);
		// A match lost by disconnection is counted as a second win.
		Assert.Equal(2, Save.stats.matchesWon);
		Shows("/bubbleText: Sorry Can't Play Now");
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ARematchStartsWhenBothAreReady(bool localFirst)
	{
		PlayMatch(true);
		// The rematch starts whichever side agrees first.
		Do(localFirst ? scene.lobby.ExecuteRematch : () => Opponent("Rematch", true));
		Do(localFirst ? () => Opponent("Rematch", true) : scene.lobby.ExecuteRematch);

		Assert.Equal(true, PhotonNetwork.player.CustomProperties["Rematch"]);
		// The rematch takes another stake, 1100 - 100 = 1000, and one more stamina point, 4 - 1 =
		// 3.
		Assert.Equal((1000, 3), (Save.player.coins, hero.stamina));
		Engine.Run(4);
		Assert.Equal(2, animationsDone);
	}

	[Theory]
	[InlineData("Ready", false)]
	[InlineData("CantRematch", true)]
	public void TheOpponentLeavingOrRefusingEndsTheRematch(string state, bool value)
	{
		PlayMatch(true);

		// An opponent whose Ready turns false, or whose CantRematch turns true, ends the rematch.
		Opponent(state, value);

		Shows("/bubbleText: Sorry Can't Play Now");
		Assert.DoesNotContain("/rematchButtonGO", Engine.Visible());
		Shows("/cancelButton");
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void NoStaminaOrTooFewCoinsBlockTheRematch(bool noStamina)
	{
		// With no stamina left, joining turns 1 into 0. With few coins, 150 - 100 leaves 50, which
		// is below the next 100 stake.
		hero.stamina = noStamina ? 1 : 5;
		Save.player.coins = noStamina ? 1000 : 150;

		PlayMatch(false);

		Assert.Contains(noStamina ? "/bubbleLocalText: Out of stamina." : "/bubbleText: Not enough coins. Sorry Can't Play Now", Engine.Visible());
		Shows("/rematchButtonGO: button (not interactable)");
		// CantRematch is published only in the case of too few coins.
		Assert.Equal(noStamina ? null : true, PhotonNetwork.player.CustomProperties["CantRematch"]);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void CancellingLeavesTheRoomAndTheLobby(bool rematch)
	{
		Do(rematch ? scene.lobby.ExecuteCancelRematch : scene.lobby.ExecuteCancel);

		Assert.False(PhotonNetwork.connected);
		Assert.False(scene.lobby.gameObject.activeSelf);
		Shows("UiHeader/optionsIcon");
	}

	[Fact]
	public void BuyingStaminaRefillsAndReenablesTheRematch()
	{
		// After the match, stamina is 0 and coins are 250 - 100 = 150.
		hero.stamina = 1;
		Save.player.coins = 250;
		PlayMatch(false);
		Do(scene.lobby.ExecuteStaminaDetail);

		Do(scene.lobby.ExecuteFullStamina);
		Assert.Equal((5, 5), (hero.stamina, Save.player.meats));
		Shows("UiRefillPopup/stamina: 5/5", "/meats: 5");
		Shows("/rematchButtonGO: button");

		hero.stamina = 4;
		Do(scene.lobby.ExecuteOneStamina);
		// One stamina point costs 100 coins, so 150 drops to 50. That is too few for a stake,
		// which disables the rematch button again.
		Assert.Equal((5, 50), (hero.stamina, Save.player.coins));
		Shows("/rematchButtonGO: button (not interactable)");

		Save.player.meats = 4;
		Do(scene.lobby.ExecuteFullStamina);
		// With only 4 meats, the full refill changes nothing.
		Assert.Equal(4, Save.player.meats);
		Shows("/notice: NOT ENOUGH MEATS");
	}

	[Fact]
	public void StaminaDetailsOpenOnlyAfterAMatch()
	{
		Do(scene.lobby.ExecuteStaminaDetail);
		// Before any match, the popup stays closed.
		Assert.False(scene.popup.gameObject.activeSelf);

		PlayMatch(true);
		Do(scene.lobby.ExecuteStaminaDetail);
		Shows("UiRefillPopup/stamina: 4/5");
	}

	[Fact]
	public void TipsGoInTurnAndWrap()
	{
		// Reads the private gameTipID, so the test works from whichever tip is shown first.
		int tip = (int)Engine.Get(scene.lobby, "gameTipID");
		for (int i = 1; i <= 3; i++)
		{
			Do(scene.lobby.ExecuteTipNext);
			// The three tips wrap around: starting from tip 2, the images shown are tip0, tip1 and
			// then tip2.
			Shows($"/gameTipsImage: [tip{(tip + i) % 3}]");
		}
	}

	[Fact]
	public void TheQKeyRaisesAnimationsDone()
	{
		// The Q key raises onAnimationsDone without any match being played.
		Engine.Press(KeyCode.Q);

		Assert.Equal(1, animationsDone);
	}
}
