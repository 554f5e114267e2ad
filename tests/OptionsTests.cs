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
		Shows("UiScreenOptions/playerNameInput: Player");
		Shows("UiScreenOptions/playerID: Player ID: " + Save.playerId);
		Shows("UiScreenOptions/appVersion: Version: 1.0.0");
		Shows("UiScreenOptions/blazon: [blazon0]");
		Shows("UiScreenOptions/soundButtonText: ON");
		Shows("UiScreenOptions/musicButtonText: ON");
	}

	[Fact]
	public void ChangingTheNicknameStoresItOnTheServerAndInTheHeader()
	{
		ChangeName("Alice");

		Assert.Equal("Alice", server.names[Save.playerId]);
		Assert.Equal(PlayerNameType.settings, Save.playerNameType);
		Shows("UiHeader/playerName: Alice");
		Shows("UiManager/notice: NICKNAME CHANGED");
		Reload();
		Assert.Equal("Alice", Save.playerName);
	}

	[Theory]
	[InlineData("Bob", "NICKNAME TAKEN")]
	[InlineData("", "WRONG CHARACTERS")]
	[InlineData("Al-ce", "WRONG CHARACTERS")]
	[InlineData("Abcdefghijklmnopq", "WRONG CHARACTERS")]
	[InlineData("Offline", "NICKNAME TAKEN")]
	public void ARefusedNicknameChangesNothing(string name, string notice)
	{
		server.names["another player"] = "Bob";
		if (name == "Offline")
		{
			server.Stop();
		}

		ChangeName(name);

		Shows("UiManager/notice: " + notice);
		Shows("UiHeader/playerName: Player");
		Assert.Equal(PlayerNameType.@default, Save.playerNameType);
		Assert.DoesNotContain(Save.playerId, server.names.Keys);
	}

	[Theory]
	[InlineData("sound")]
	[InlineData("music")]
	public void ATogglePersistsShowsAndMutes(string which)
	{
		Do(which == "sound" ? scene.options.ExecuteSounds : scene.options.ExecuteMusic);

		Shows("UiScreenOptions/" + which + "ButtonText: OFF");
		Shows("UiScreenOptions/" + which + "Button: [disabledButton]");
		Assert.True(((AudioSource)Engine.Get(AudioManager.Instance, which + "Source")).mute);
		Reload();
		Assert.False(which == "sound" ? Save.soundEnabled : Save.musicEnabled);
		Assert.True(which == "sound" ? Save.musicEnabled : Save.soundEnabled);

		Do(scene.options.Activate);
		Do(which == "sound" ? scene.options.ExecuteSounds : scene.options.ExecuteMusic);
		Shows("UiScreenOptions/" + which + "ButtonText: ON");
		Shows("UiScreenOptions/" + which + "Button: [enabledButton]");
		Assert.False(((AudioSource)Engine.Get(AudioManager.Instance, which + "Source")).mute);
	}

	[Fact]
	public void EmblemArrowsWrapAndSaveEachStep()
	{
		Do(scene.options.ExecuteArrowLeft);
		Shows("UiScreenOptions/blazon: [blazon3]");
		Reload();
		Assert.Equal(3, Save.blazonID);

		Do(scene.options.Activate);
		Do(scene.options.ExecuteArrowRight);
		Shows("UiScreenOptions/blazon: [blazon0]");
		Do(scene.options.ExecuteArrowRight);
		Assert.Equal(1, Save.blazonID);
	}

	[Fact]
	public void MailAndRateOpenTheirLinks()
	{
		Assert.Contains("Open URL: mailto:", Do(scene.options.ExecuteMailUs));
		Assert.Contains("Open URL: market://details?id=" + Application.identifier, Do(scene.options.ExecuteRateUs));
	}

	[Fact]
	public void QuitHidesTheScreenAndRefreshesTheHeader()
	{
		Do(scene.options.ExecuteArrowRight);
		Shows("UiHeader/blazon: [blazon0]");

		Do(scene.options.ExecuteQuit);

		Assert.False(scene.options.gameObject.activeSelf);
		Shows("UiHeader/blazon: [blazon1]");
	}
}
