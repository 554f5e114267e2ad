/*
 * Options screen. It shows the player ID, app version, nickname and blazon, and toggles sound and
 * music. Each toggle or blazon change is written to the saved settings and persisted at once, and
 * Refresh redraws the ON/OFF buttons from those saved flags on activation and after every toggle.
 * Nickname changes go through a DatabaseHandler coroutine whose callback reports the outcome on
 * screen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UiScreenOptions : UiScreen
{
	[SerializeField] private Text		playerID;
	[SerializeField] private Text		appVersion;
	[SerializeField] private InputField playerNameInput;

	[SerializeField] private Image      musicButton;
	[SerializeField] private Image      soundButton;
	[SerializeField] private Sprite     enabledButton;
	[SerializeField] private Sprite     disabledButton;
	[SerializeField] private Text	    musicButtonText;
	[SerializeField] private Text	    soundButtonText;

	[SerializeField] private Image      blazon;

	/// <summary>
	/// Fills the fields that do not change while the screen is open, once per object lifetime.
	/// </summary>
	private void Start()
	{
		playerNameInput.text = GameSettings.Instance.saveData.playerName;
		playerID.text = string.Format("Player ID: {0}", GameSettings.Instance.saveData.playerId);

		blazon.sprite = BlazonManager.Instance.GetPlayerBlazon();

		appVersion.text = string.Format("Version: {0}", Application.version);
	}

	protected override void ScreenActivation()
	{
		Refresh();
	}

	protected override void ScreenDeactivation()
	{
	}

	public override void GoBack()
	{
	}

	/// <summary>
	/// Sends the typed name to DatabaseHandler; the callback maps each status to an on-screen
	/// notice. Only OK refreshes the header and marks the name as chosen in settings.
	/// </summary>
	public void ExecuteChangeName()
	{
		StartCoroutine(
		DatabaseHandler.Instance.IE_RequestChangePlayername(playerNameInput.text, delegate (DatabaseHandler.NicknameStatus status) 
		{
			switch (status)
			{
				case DatabaseHandler.NicknameStatus.OK:
					UiHeader.Instance.UpdateHeader();
					GameSettings.Instance.saveData.playerNameType = PlayerNameType.settings;
					UiManager.Instance.NotifyOnScreen("NICKNAME CHANGED", 2);
					break;
				
				case DatabaseHandler.NicknameStatus.Failed:
					UiManager.Instance.NotifyOnScreen("NICKNAME TAKEN", 2);
					break;
				
				case DatabaseHandler.NicknameStatus.NotValid:
					UiManager.Instance.NotifyOnScreen("WRONG CHARACTERS", 2);
					break;

			}
			Debug.Log(status) ;
		})
		);
	}

	public void ExecuteQuit()
	{
		AudioManager.Instance.PlayUiClick();

		Deactivate();

		UiHeader.Instance.UpdateHeader();
	}

	public void ExecuteMailUs()
	{
		AudioManager.Instance.PlayUiClick();

		Functions.MailUs();
	}

	public void ExecuteRateUs()
	{
		AudioManager.Instance.PlayUiClick();

		Functions.RateGame();
	}

	public void ExecuteSounds()
	{
		AudioManager.Instance.PlayUiClick();

		// The setting is saved before AudioManager applies it, because it reads the
		// saved flag.
		GameSettings.Instance.saveData.soundEnabled = !GameSettings.Instance.saveData.soundEnabled;
		GameSettings.Instance.SaveAll();
		Refresh();

		AudioManager.Instance.SetSounds();
	}

	public void ExecuteMusic()
	{
		AudioManager.Instance.PlayUiClick();

		GameSettings.Instance.saveData.musicEnabled = !GameSettings.Instance.saveData.musicEnabled;
		GameSettings.Instance.SaveAll();
		Refresh();

		AudioManager.Instance.SetMusic();
	}

	public void ExecuteArrowRight()
	{
		AudioManager.Instance.PlayUiClick();
		// Steps to the next blazon and wraps past the end: with four blazons, ID 3 becomes 4 and
		// then 0.
		GameSettings.Instance.saveData.blazonID++;
		if (GameSettings.Instance.saveData.blazonID >= BlazonManager.Instance.blazons.Count)
		{
			GameSettings.Instance.saveData.blazonID = 0;
		}
		blazon.sprite = BlazonManager.Instance.GetPlayerBlazon();
		GameSettings.Instance.SaveAll();
	}

	public void ExecuteArrowLeft()
	{
		AudioManager.Instance.PlayUiClick();

		// Steps back and wraps below zero to the last blazon, so ID 0 becomes blazons.Count - 1.
		GameSettings.Instance.saveData.blazonID--;
		if (GameSettings.Instance.saveData.blazonID < 0)
		{
			GameSettings.Instance.saveData.blazonID = BlazonManager.Instance.blazons.Count - 1;
		}
		blazon.sprite = BlazonManager.Instance.GetPlayerBlazon();
		GameSettings.Instance.SaveAll();
	}


	/// <summary>
	/// Reads the saved flags rather than the audio state, so the buttons match whatever is stored.
	/// </summary>
	public void Refresh()
	{
		if (GameSettings.Instance.saveData.soundEnabled)
		{
			soundButton.sprite = enabledButton;
			soundButtonText.text = "ON";
		}
		else
		{
			soundButton.sprite = disabledButton;
			soundButtonText.text = "OFF";
		}

		if (GameSettings.Instance.saveData.musicEnabled)
		{
			musicButton.sprite = enabledButton;
			musicButtonText.text = "ON";
		}
		else
		{
			musicButton.sprite = disabledButton;
			musicButtonText.text = "OFF";
		}
	}
}
