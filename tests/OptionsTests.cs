/*
 * Opens the options screen before each test and checks its clicks against the header, the server's
 * name table, and settings reloaded from the save folder. ChangeName types into the private
 * playerNameInput field and then confirms the change, as a player would.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The options screen's jobs, through its clicks.
/// </summary>
public class OptionsTests : SceneTest
{
	public OptionsTests()
	{
		Do(scene.options.Activate);
	}

	private void ChangeName(string name)
	{
		((InputField)Engine.Get(scene.options, "playerNameInput")).text = name;
		Do(scene.options.ExecuteChangeName);
	}

	[Fact]
	public void OpeningShowsTheSavedSettings()
	{
		Shows("/playerNameInput: Player", "/playerID: Player ID: " + Save.playerId, "/appVersion: Version: 1.0.0", "UiScreenOptions/blazon: [blazon0]", "/soundButtonText: ON", "/musicButtonText: ON");
	}

	[Fact]
	public void ChangingTheNicknameStoresItOnTheServerAndInTheHeader()
	{
		ChangeName("Alice");

		Assert.Equal("Alice", server.names[Save.playerId]);
		Assert.Equal(PlayerNameType.settings, Save.playerNameType);
		Shows("UiHeader/playerName: Alice", "/notice: NICKNAME CHANGED");
		Reload();
		Assert.Equal("Alice", Save.playerName);
	}

	[Theory]
	[InlineData("Bob", "NICKNAME TAKEN")]
	[InlineData("Al-ce", "WRONG CHARACTERS")]
	[InlineData(null, "NICKNAME TAKEN")]
	public void ARefusedNicknameChangesNothing(string name, string notice)
	{
		// Another player already holds Bob. A null name with the server stopped gets the same
		// NICKNAME TAKEN notice.
		server.names["another player"] = "Bob";
		if (name == null) server.Stop();

		ChangeName(name);

		Shows("/notice: " + notice, "UiHeader/playerName: Player");
		Assert.Equal(PlayerNameType.@default, Save.playerNameType);
		// The server holds no name for this player.
		Assert.DoesNotContain(Save.playerId, server.names.Keys);
	}

	[Theory]
	[InlineData("sound")]
	[InlineData("music")]
	public void ATogglePersistsShowsAndMutes(string which)
	{
		Do(which == "sound" ? scene.options.ExecuteSounds : scene.options.ExecuteMusic);

		Shows($"/{which}ButtonText: OFF", $"/{which}Button: [disabledButton]");
		Assert.True(((AudioSource)Engine.Get(AudioManager.Instance, which + "Source")).mute);
		Reload();
		// Turning one switch off leaves the other one on after a reload.
		Assert.Equal(which == "music", Save.soundEnabled);
		Assert.Equal(which == "sound", Save.musicEnabled);
	}

	[Fact]
	public void EmblemArrowsWrapAndSaveEachStep()
	{
		Do(scene.options.ExecuteArrowLeft);
		// Going left from emblem 0 wraps around to emblem 3.
		Shows("UiScreenOptions/blazon: [blazon3]");
		Reload();
		Assert.Equal(3, Save.blazonID);

		Do(scene.options.ExecuteArrowRight);
		// Going right from emblem 3 wraps around to emblem 0.
		Assert.Equal(0, Save.blazonID);
	}

	[Fact]
	public void MailAndRateOpenTheirLinks()
	{
		Do(scene.options.ExecuteMailUs);
		Do(scene.options.ExecuteRateUs);

		// Opened links appear as lines in the console output that SceneTest captures.
		Assert.Contains("Open URL: mailto:", output.ToString());
		Assert.Contains("Open URL: market://details?id=com.example.duel", output.ToString());
	}

	[Fact]
	public void QuitHidesTheScreenAndRefreshesTheHeader()
	{
		Do(scene.options.ExecuteArrowRight);
		// The header keeps the old emblem until Quit refreshes it.
		Shows("UiHeader/blazon: [blazon0]");

		Do(scene.options.ExecuteQuit);

		Assert.False(scene.options.gameObject.activeSelf);
		Shows("UiHeader/blazon: [blazon1]");
	}
}
