/*
 * Runs the match lobby screen in two phases. In the pre-match phase it shows the local player and
 * the opponent, charges the bet and stamina, and animates both stakes draining into a shared pot
 * before raising onAnimationsDone. In the after-match phase it pays out and records stats, then
 * offers a rematch that starts only when both sides have agreed. PrepareLobby must run before
 * Update, because Update reads selectedHero on every frame. PrepareAftermatch sets the state that
 * ScreenActivation and IE_StartReward act on. Coroutines are deferred through switchToGameReady
 * while the screen is inactive.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UiScreenLobby : UiScreen
{
	/// <summary>
	/// PrepareLobby and PrepareRematch set PreMatch, and PrepareAftermatch sets Aftermatch; None
	/// stays the value until PrepareLobby first runs. Aftermatch decides whether activation starts
	/// the payout, whether the stamina arrow shows and whether the stamina details can open.
	/// </summary>
	public enum LobbyState
	{
		None,
		PreMatch,
		Aftermatch,
	}

	[SerializeField] private GameObject	playerWinner;
	[SerializeField] private GameObject	playerWinnerRank;
	[SerializeField] private Text		playerName;
	[SerializeField] private Text		playerBet;
	[SerializeField] private Image		playerImage;
	[SerializeField] private Image		playerBlazon;

	[SerializeField] private GameObject	opponentWinner;
	[SerializeField] private Text 		opponentName;
	[SerializeField] private Text   	opponentBet;
	[SerializeField] private Image  	opponentImage;
	[SerializeField] private Image  	opponentBlazon;

	[SerializeField] private GameObject showObject;
	[SerializeField] private GameObject[] hideObject;
	[SerializeField] private GameObject cancelButton;

	[SerializeField] private Text    	stamina;
	[SerializeField] private Image    	staminaFill;
	[SerializeField] private GameObject	staminaArrow;
	[SerializeField] private GameObject	staminaFillWhite;

	[SerializeField] private GameObject rematchButtonGO;
	[SerializeField] private Button rematchButton;
	[SerializeField] private GameObject cancelRematchButton;

	[SerializeField] private Text    rewardText;
	/// <summary>
	/// defaultBet is the room bet as an int, used for charging and payouts, while currentBet and
	/// rewardBet are floats that Update interpolates for the on-screen counters.
	/// </summary>
	private int defaultBet;
	private float currentBet;
	private float rewardBet;
	private bool opponentSet;
	/// <summary>
	/// timeCoins and timeRewarding are 0..1 progress values that advance by half of deltaTime, so
	/// each animation lasts two seconds.
	/// </summary>
	private float timeCoins;
	private float timeRewarding;
	private bool winner;
	[SerializeField] Tween.Position[] tpCoins;
	[SerializeField] Tween.Alpha     tweenLocalCharacteAlpha;
	[SerializeField] Tween.Alpha     tweenOpponentCharacteAlpha;
	[SerializeField] Tween.Position tpRank;
	[SerializeField] Tween.Position[] tpReward;
	[SerializeField] Tween.Position[] tpRewardOpponent;
	private bool rewarding;

	[SerializeField] private GameObject bubble;
	[SerializeField] private Text bubbleText;
	[SerializeField] private GameObject bubbleLocal;
	[SerializeField] private Text bubbleLocalText;
	private bool outOfStamina;
	private bool rematchBlocked;

	[SerializeField] private GameObject[] hideCoinsAftermatch;

	[SerializeField] private string[] gameTips;
	/// <summary>
	/// A value of -1 means no tip has been shown yet, so the first call to ExecuteTipNext picks a
	/// random tip instead of the next one.
	/// </summary>
	private int gameTipID = -1;
	[SerializeField] private Text gameTipsText;
	[SerializeField] private Sprite[] gameTipsSprite;
	[SerializeField] private Image gameTipsImage;

	public delegate void EventHandler();
	/// <summary>
	/// It starts as an empty delegate, so raising it works even with no subscribers.
	/// </summary>
	public event EventHandler onAnimationsDone = delegate { };
	/// <summary>
	/// sentReady makes onAnimationsDone fire once per coin phase; PrepareLobby and PrepareRematch
	/// clear it.
	/// </summary>
	private bool sentReady;
	/// <summary>
	/// Update reads both rematch flags and calls PrepareRematch once both are set, then clears
	/// them.
	/// </summary>
	private bool rematchLocalReady;
	private bool rematchOpponentReady;
	/// <summary>
	/// Set when a switch is requested while the GameObject is inactive, because Unity cannot start
	/// a coroutine on an inactive object; ScreenActivation picks it up.
	/// </summary>
	private bool switchToGameReady;
	private LobbyState lobbyState;

	HeroSettings selectedHero;
	[SerializeField] private GameObject staminaMinusGO;
	[SerializeField] private Tween.Player staminaMinus;
	[SerializeField] private UiRefillPopup	staminaDetails;
	[SerializeField] private GameObject		staminaDetailsGO;

	/// <summary>
	/// Subscribes to opponent events, runs any deferred reward or switch coroutine, and resets
	/// every tween so the animations replay from their start positions. The coins are scaled to
	/// zero so they stay hidden until IE_SwitchToGame scales them up.
	/// </summary>
	protected override void ScreenActivation()
	{
		PhotonController.Instance.onOpponentChangeState += OnOpponentChangeState;

		if (lobbyState == LobbyState.Aftermatch)
		{
			timeRewarding = 0;
			StartCoroutine(IE_StartReward());
		}

		if (switchToGameReady)
		{
			switchToGameReady = false;
			StartCoroutine(IE_SwitchToGame());
		}

		UiHeader.Instance.SetOptionsIcon(false);

		staminaMinusGO.SetActive(false);
		staminaMinus.Stop();
		staminaMinus.ResetToStart();
		staminaArrow.SetActive(false);
		foreach (Tween.Position tpos in tpReward)
		{
			tpos.Stop();
			tpos.ResetToStart();
		}
		foreach (Tween.Position tpos in tpRewardOpponent)
		{
			tpos.Stop();
			tpos.ResetToStart();
		}
		foreach(Tween.Position tpos in tpCoins)
		{
			tpos.transform.localScale = Vector3.zero;
			tpos.Stop();
			tpos.ResetToStart();
		}
	}

	protected override void ScreenDeactivation()
	{
		// Paired with the subscription in ScreenActivation so the handler is not registered twice
		// across activations.
		PhotonController.Instance.onOpponentChangeState -= OnOpponentChangeState;
		UiHeader.Instance.SetOptionsIcon(true);
	}

	public void Start()
	{
	}

	public override void GoBack()
	{
	}

	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Q))
		{
			onAnimationsDone();
		}

		// Coin phase, which starts once IE_SwitchToGame sets opponentSet. With a bet of 100, after
		// one second timeCoins is 0.5, each stake shows 50 and the pot shows 100; after two
		// seconds the stakes show 0 and the pot shows 200.
		if (opponentSet && currentBet > 0 && timeCoins < 1)
		{
			timeCoins += Time.deltaTime/2;

			rewardBet = Mathf.Lerp(0, defaultBet * 2, timeCoins);
			currentBet = Mathf.Lerp(defaultBet, 0, timeCoins);

			playerBet.text = Functions.GetNumberFormat((int) currentBet);
			opponentBet.text = playerBet.text;
			rewardText.text = Functions.GetNumberFormat((int) rewardBet);
		}
		else if (opponentSet && currentBet == 0 && !sentReady)
		{
			sentReady = true;

			if (onAnimationsDone != null)
				onAnimationsDone();
		}

		// Payout phase drains the pot counter from twice the bet down to 0. Switching the looping
		// reward tweens to Once afterwards lets them finish their current cycle and stop.
		if (rewarding && timeRewarding < 1)
		{
			timeRewarding += Time.deltaTime/2;

			rewardBet = Mathf.Lerp(defaultBet * 2, 0, timeRewarding);
			rewardText.text = Functions.GetNumberFormat((int) rewardBet);
		}
		else if (rewarding)
		{
			rewarding = false;
			foreach (Tween.Position tpos in tpReward)
			{
				tpos.style = Tween.Tween.Style.Once;
			}
			foreach (Tween.Position tpos in tpRewardOpponent)
			{
				tpos.style = Tween.Tween.Style.Once;
			}
		}

		// The flags are cleared after PrepareRematch so the rematch starts only once per
		// agreement.
		if (rematchLocalReady && rematchOpponentReady)
		{
			PrepareRematch();
			rematchLocalReady = false;
			rematchOpponentReady = false;
		}

		// Below maximum stamina, the white fill always shows, and the arrow shows only after a
		// match.
		if (selectedHero.stamina < selectedHero.GetUpgradeMaxStaminaValue())
		{
			if (!staminaArrow.activeSelf && lobbyState == LobbyState.Aftermatch)
			{
				staminaArrow.SetActive(true);
			}
			else if (staminaArrow.activeSelf && lobbyState != LobbyState.Aftermatch)
			{
				staminaArrow.SetActive(false);
			}

			if (!staminaFillWhite.activeSelf)
			{
				staminaFillWhite.SetActive(true);
			}
		}
		else
		{
			if (staminaFillWhite.activeSelf)
			{
				staminaFillWhite.SetActive(false);
			}
			if (staminaArrow.activeSelf)
			{
				staminaArrow.SetActive(false);
			}
		}

		// Re-enables rematch when stamina comes back, for example by regeneration, unless the
		// local player has already asked for a rematch or it is blocked.
		if (selectedHero.stamina > 0 && outOfStamina && !rematchLocalReady)
		{
			rematchButton.interactable = !rematchBlocked;
			bubbleLocal.SetActive(false);
			outOfStamina = false;
		}

		// Integer division is avoided by the cast. At stamina 3 of 5, fillAmount is 0.6 and the
		// text reads "3/5".
		staminaFill.fillAmount = (float)selectedHero.stamina / selectedHero.GetUpgradeMaxStaminaValue();
		stamina.text = string.Format("{0}/{1}", selectedHero.stamina, selectedHero.GetUpgradeMaxStaminaValue());
	}

	/// <summary>
	/// Handles state changes broadcast by the opponent. A Ready value of false or a CantRematch
	/// value of true both show the refusal bubble and leave only the cancel button. A Rematch value
	/// of true records the opponent's agreement for Update to combine with the local one.
	/// </summary>
	private void OnOpponentChangeState(PhotonController.ChangePlayerStateType type, bool value)
	{
		print("OnOpponentChangeState type " + type + " value " + value);

		if (type == PhotonController.ChangePlayerStateType.Ready)
		{
			if (!value)
			{
				if (lobbyState == LobbyState.PreMatch)
				{
					cancelButton.SetActive(true);
				}

				bubble.SetActive(true);
				bubbleText.text = "Sorry Can't Play Now";

				rematchButtonGO.SetActive(false);
				cancelRematchButton.SetActive(false);
				cancelButton.SetActive(true);
			}
		}
		else if (type == PhotonController.ChangePlayerStateType.Rematch)
		{
			if (value)
			{
				bubble.SetActive(true);
				bubbleText.text = "Play Again?";
				// Consumed by Update together with rematchLocalReady.
				rematchOpponentReady = true;
			}
		}

		else if (type == PhotonController.ChangePlayerStateType.CantRematch)
		{
			if (value)
			{
				bubble.SetActive(true);
				bubbleText.text = "Sorry Can't Play Now";

				rematchButtonGO.SetActive(false);
				cancelRematchButton.SetActive(false);
				cancelButton.SetActive(true);
			}
		}
	}

	/// <summary>
	/// A disconnect counts as a win. rematchBlocked starts from the disconnect flag, and the coin
	/// check below can also set it. ExecuteOneStamina and the stamina regeneration in Update read
	/// it so that restoring stamina does not re-enable a blocked rematch.
	/// </summary>
	public void PrepareAftermatch(bool winner, bool rematch = false, bool disconnected = false)
	{
		if (disconnected) winner = true;

		opponentSet = false;

		lobbyState = LobbyState.Aftermatch;

		switchToGameReady = false;
		rematchLocalReady = false;
		rematchOpponentReady = false;

		if (winner)
		{
			playerWinner.SetActive(true);
			playerWinnerRank.SetActive(true);

			opponentWinner.SetActive(false);
		}
		else
		{
			playerWinner.SetActive(false);

			opponentWinner.SetActive(true);
		}

		for (int i = 0; i < hideCoinsAftermatch.Length; i++)
		{
			hideCoinsAftermatch[i].SetActive(false);
		}

		rematchButton.interactable = true;
		rematchBlocked = disconnected;

		if (disconnected)
		{
			bubble.SetActive(true);
			bubbleText.text = "Sorry Can't Play Now";

			rematchButton.interactable = false;
			rematchButtonGO.SetActive(false);
			cancelRematchButton.SetActive(false);
			cancelButton.SetActive(true);
		}
		else
		{
			bubble.SetActive(false);
		}

		// outOfStamina lets Update re-enable the rematch button once stamina regenerates above
		// zero.
		if (selectedHero.stamina <= 0)
		{
			bubbleLocal.SetActive(true);
			bubbleLocalText.text = "Out of stamina.\n Sorry Can't Play Now!";

			rematchButton.interactable = false;
			outOfStamina = true;
		}
		else
		{
			bubbleLocal.SetActive(false);
			bubbleLocalText.text = "Play again?";
		}

		// The next rematch would charge defaultBet again, so with fewer coins than the bet the
		// rematch is blocked and the opponent is told through SendCantRematch.
		if (GameSettings.Instance.saveData.player.coins < defaultBet)
		{
			bubble.SetActive(true);
			bubbleText.text = "Not enough coins. Sorry Can't Play Now";

			rematchButton.interactable = false;
			rematchBlocked = true;

			GameMaster.Instance.SendCantRematch();
		}

		cancelRematchButton.SetActive(true);
		rematchButtonGO.SetActive(true);
		cancelButton.SetActive(false);

		// Stored for IE_StartReward, which runs when the screen next activates in the Aftermatch
		// state.
		this.winner = winner;
	}

	/// <summary>
	/// The ContextMenu attribute lets this run from the Inspector. It resolves selectedHero from
	/// the room's hero index, rewinds the reward tweens to loop again, and puts the screen back
	/// into the waiting-for-opponent layout.
	/// </summary>
	[ContextMenu("Prepare")]
	public void PrepareLobby()
	{
		selectedHero = HeroPreferences.Instance.heroSettings[PhotonController.Instance.roomSettings.Hero];

		ExecuteTipNext();

		rewarding = false;
		foreach (Tween.Position tpos in tpReward)
		{
			tpos.Stop();
			tpos.ResetToStart();
			tpos.style = Tween.Tween.Style.Loop;
		}
		foreach (Tween.Position tpos in tpRewardOpponent)
		{
			tpos.Stop();
			tpos.ResetToStart();
			tpos.style = Tween.Tween.Style.Loop;
		}

		lobbyState = LobbyState.PreMatch;

		tweenLocalCharacteAlpha.ResetToStart();
		tweenOpponentCharacteAlpha.ResetToStart();

		for (int i = 0; i < hideCoinsAftermatch.Length; i++)
		{
			hideCoinsAftermatch[i].SetActive(true);
		}

		for (int i = 0; i < hideObject.Length; i++)
		{
			hideObject[i].SetActive(true);
		}

		showObject.SetActive(false);
		cancelButton.SetActive(true);

		playerWinner.SetActive(false);
		playerWinnerRank.SetActive(false);
		opponentWinner.SetActive(false);

		bubble.SetActive(false);
		bubbleLocal.SetActive(false);

		cancelRematchButton.SetActive(false);
		rematchButtonGO.SetActive(false);

		InitLocalPlayer();

		// Clearing opponentSet keeps Update's coin phase idle until InitOpponent or PrepareRematch
		// starts IE_SwitchToGame.
		sentReady = false;
		timeCoins = 0;
		opponentSet = false;
	}

	/// <summary>
	/// Restarts the pre-match flow for a rematch. Like InitOpponent, it charges the bet and one
	/// stamina use, then starts the coin animation. Update calls it once both players have agreed.
	/// </summary>
	public void PrepareRematch()
	{
		lobbyState = LobbyState.PreMatch;

		bubbleLocal.SetActive(false);
		bubble.SetActive(false);

		playerWinner.SetActive(false);
		playerWinnerRank.SetActive(false);

		opponentWinner.SetActive(false);

		cancelRematchButton.SetActive(false);
		rematchButtonGO.SetActive(false);

		currentBet = PhotonController.Instance.roomSettings.Bet;
		defaultBet = (int)currentBet;
		rewardBet = 0;

		for (int i = 0; i < hideObject.Length; i++)
		{
			hideObject[i].SetActive(false);
		}

		for (int i = 0; i < hideCoinsAftermatch.Length; i++)
		{
			hideCoinsAftermatch[i].SetActive(true);
		}

		sentReady = false;
		timeCoins = 0;
		// The bet is taken when the match starts; IE_StartReward returns twice this amount to the
		// winner.
		GameSettings.Instance.saveData.player.coins -= defaultBet;
		staminaMinusGO.SetActive(true);
		staminaMinus.Play();
		UiHeader.Instance.UpdateCoins(true, false);
		selectedHero.UseStamina();

		// Starting a coroutine needs an active GameObject, so otherwise ScreenActivation starts it
		// through switchToGameReady.
		if (gameObject.activeSelf)
		{
			StartCoroutine(IE_SwitchToGame());
		}
		else
		{
			switchToGameReady = true;
		}
	}

	public void InitLocalPlayer()
	{
		playerName.text = GameSettings.Instance.saveData.playerName;
		playerBlazon.sprite = BlazonManager.Instance.GetPlayerBlazon();
		playerBet.text = Functions.GetNumberFormat(PhotonController.Instance.roomSettings.Bet);
		playerImage.sprite = selectedHero.image;
		playerImage.transform.localScale = new Vector3(selectedHero.imageEnemyScale, selectedHero.imageEnemyScale, selectedHero.imageEnemyScale);
		playerImage.SetNativeSize();

		//Init rewards area
		currentBet = PhotonController.Instance.roomSettings.Bet;
		defaultBet = (int)currentBet;
		rewardBet = 0;

		tweenLocalCharacteAlpha.PlayForward();
		rewardText.text = rewardBet.ToString();
	}

	/// <summary>
	/// Fills in the opponent once matched, charges the local player's bet and stamina, and starts
	/// the switch to the game. heroID indexes the heroSettings collection directly.
	/// </summary>
	public void InitOpponent(string playerName, int heroID, int blazonID, int rank)
	{
		opponentName.text = playerName;
		opponentBlazon.sprite = BlazonManager.Instance.GetBlazon(blazonID);
		opponentImage.sprite = HeroPreferences.Instance.heroSettings[heroID].imageEnemy;
		// The negative x scale mirrors the opponent's image so it faces the local player.
		opponentImage.transform.localScale = new Vector3(-HeroPreferences.Instance.heroSettings[heroID].imageEnemyScale, HeroPreferences.Instance.heroSettings[heroID].imageEnemyScale, HeroPreferences.Instance.heroSettings[heroID].imageEnemyScale);
		opponentImage.SetNativeSize();
		tweenOpponentCharacteAlpha.PlayForward();
		opponentBet.text = Functions.GetNumberFormat(PhotonController.Instance.roomSettings.Bet);

		for (int i = 0; i < hideObject.Length; i++)
		{
			hideObject[i].SetActive(false);
		}

		showObject.SetActive(true);
		cancelButton.SetActive(false);

		GameSettings.Instance.saveData.player.coins -= defaultBet;
		staminaMinusGO.SetActive(true);
		staminaMinus.Play();
		selectedHero.UseStamina();
		UiHeader.Instance.UpdateCoins(true, false);

		//Init In Game header opponent
		UiManager.Instance.uiHeaderGame.Init(playerName, rank, blazonID);

		if (gameObject.activeSelf)
		{
			StartCoroutine(IE_SwitchToGame());
		}
		else
		{
			switchToGameReady = true;
		}
	}

	/// <summary>
	/// Disconnecting only when connected, then returning to the Play screen, so the call also works
	/// after the opponent has already left.
	/// </summary>
	public void ExecuteCancel()
	{
		AudioManager.Instance.PlayUiClick();

		if (PhotonNetwork.connected)
		{
			PhotonNetwork.Disconnect();
		}
		UiManager.Instance.SwitchToScreen(UiManager.Screens.Play, 0);
	}

	public void ExecuteCancelRematch()
	{
		AudioManager.Instance.PlayUiClick();

		if (PhotonNetwork.connected)
		{
			PhotonNetwork.Disconnect();
		}
		UiManager.Instance.SwitchToScreen(UiManager.Screens.Play, 0);
	}

	/// <summary>
	/// The rematch starts in Update once the opponent's Rematch event has also arrived; the button
	/// stays disabled meanwhile so the request cannot be sent twice.
	/// </summary>
	public void ExecuteRematch()
	{
		AudioManager.Instance.PlayUiClick();

		GameMaster.Instance.SendRematch();

		rematchLocalReady = true;
		rematchButton.interactable = false;

		bubbleLocalText.text = "Play again?";
		bubbleLocal.SetActive(true);
	}

	/// <summary>
	/// Waits one second after activation, then animates the winner's side and updates coins and
	/// stats. The winner receives twice the bet: with a bet of 100, 100 was deducted at the start
	/// and 200 is paid back, a net gain of 100. A loss only counts the match and resets the current
	/// streak.
	/// </summary>
	private IEnumerator IE_StartReward()
	{
		yield return new WaitForSeconds(1);
		rewarding = true;
		AudioManager.Instance.PlayUiOneShotSound(AudioManager.SoundType.Coins);

		if (winner)
		{
			foreach (Tween.Position tpos in tpReward)
			{
				tpos.Stop();
				tpos.ResetToStart();
				tpos.style = Tween.Tween.Style.Loop;
				tpos.PlayForward();
			}
		}
		else
		{
			foreach (Tween.Position tpos in tpRewardOpponent)
			{
				tpos.Stop();
				tpos.ResetToStart();
				tpos.style = Tween.Tween.Style.Loop;
				tpos.PlayForward();
			}
		}

		if (winner)
		{
			GameSettings.Instance.saveData.stats.coinsWon += defaultBet * 2;
			GameSettings.Instance.saveData.stats.matchesWon++;
			GameSettings.Instance.saveData.stats.matchesCurrentWinStreak++;
			// The best streak is raised only when the current streak goes past it.
			if (GameSettings.Instance.saveData.stats.matchesCurrentWinStreak > GameSettings.Instance.saveData.stats.matchesWinStreak)
			{
				GameSettings.Instance.saveData.stats.matchesWinStreak = GameSettings.Instance.saveData.stats.matchesCurrentWinStreak;
			}

			GameSettings.Instance.saveData.player.coins += defaultBet * 2;
			UiHeader.Instance.UpdateCoins(true, false);

			GameSettings.Instance.saveData.player.exp += 1;

			UiHeader.Instance.UpdateHeader();

			StartCoroutine(DatabaseHandler.Instance.IE_RequestUpdateLeaderboard(RankPreferences.Instance.CurrentRank()));
		}
		else
		{
			GameSettings.Instance.saveData.stats.matchesLost++;
			GameSettings.Instance.saveData.stats.matchesCurrentWinStreak = 0;
		}
	}

	/// <summary>
	/// After one second it sets opponentSet, which starts Update's coin phase. The coin tweens loop
	/// for two seconds and are then set to Once so each finishes its current cycle and stops.
	/// </summary>
	private IEnumerator IE_SwitchToGame()
	{
		yield return new WaitForSeconds(1);
		opponentSet = true;
		AudioManager.Instance.PlayUiOneShotSound(AudioManager.SoundType.Coins);

		for (int i = 0; i < tpCoins.Length; i++)
		{
			tpCoins[i].transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
			tpCoins[i].style = Tween.Tween.Style.Loop;
			tpCoins[i].PlayForward();
		}

		yield return new WaitForSeconds(2);

		for (int i = 0; i < tpCoins.Length; i++)
		{
			tpCoins[i].style = Tween.Tween.Style.Once;
		}
	}

	/// <summary>
	/// Buys stamina through BuyStamina and re-enables the rematch button when stamina is now above
	/// zero. The button stays off if the local player has already asked for a rematch or the
	/// rematch is blocked.
	/// </summary>
	public void ExecuteFullStamina()
	{
		AudioManager.Instance.PlayUiClick();

		selectedHero.BuyStamina(Currency.meats, 5);

		if (selectedHero.stamina > 0 && !rematchLocalReady)
		{
			rematchButton.interactable = !rematchBlocked;
			bubbleLocal.SetActive(false);
		}

		staminaDetails.Refresh();
	}

	public void ExecuteOneStamina()
	{
		AudioManager.Instance.PlayUiClick();

		selectedHero.BuyStamina(Currency.coins, 100);
		// Paying for stamina with coins can leave fewer coins than the next bet, so the rematch
		// becomes blocked; |= keeps any block that was already set.
		rematchBlocked |= GameSettings.Instance.saveData.player.coins < defaultBet;

		if (selectedHero.stamina > 0 && !rematchLocalReady)
		{
			rematchButton.interactable = !rematchBlocked;
			bubbleLocal.SetActive(false);
		}

		staminaDetails.Refresh();
	}

	/// <summary>
	/// The first call picks a random tip and later calls step through the list, wrapping at the
	/// end. For example, with three tips, index 2 goes to 0. gameTips must not be empty, and
	/// gameTipsSprite needs at least as many entries as gameTips.
	/// </summary>
	public void ExecuteTipNext()
	{
		if (gameTipID == -1)
		{
			gameTipID = UnityEngine.Random.Range(0, gameTips.Length);
		}
		else
		{
			if (gameTipID + 1 >= gameTips.Length )
			{
				gameTipID = 0;
			}
			else
			{
				gameTipID += 1;
			}
		}

		gameTipsText.text = gameTips[gameTipID];
		gameTipsImage.sprite = gameTipsSprite[gameTipID];
		gameTipsImage.SetNativeSize();
	}

	/// <summary>
	/// The stamina refill popup opens only after a match; clicks in other states do nothing.
	/// </summary>
	public void ExecuteStaminaDetail()
	{
		if (lobbyState == LobbyState.Aftermatch)
		{
			AudioManager.Instance.PlayUiClick();

			staminaDetails.Init(UiManager.Screens.Lobby);
			staminaDetailsGO.SetActive(true);
		}
	}
}
