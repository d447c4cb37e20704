/*
 * Tests of the loading screen and menu, driven through the console host as a player types: each
 * starts afresh on scene 0, then checks which objects Find reaches, slider and score values, the
 * saved preferences and the printed lines. Most first load the menu and run one frame so its
 * scripts have had Start; a click or send then runs a frame of its own, which also applies any
 * scene load it asked for.
 */
using UnityEngine;
using Xunit;

public class MenuTests : HostTest
{
	/// <summary>
	/// Calling it again rebuilds the menu's objects from scratch, while PlayerPrefs and statics
	/// carry over.
	/// </summary>
	void OpenMenu() => Run("load 1", "frames 1");

	[Fact]
	public void LoadingBarFillsThenOpensTheMenu()
	{
		// At 0.02 seconds a frame, 150 frames are three seconds of game time.
		Run("frames 150");
		Assert.InRange(Get<UISlider>("ProgressBar").sliderValue, 0.4f, 0.6f);
		Assert.Contains("Loaded scene 1 Menu", Run("frames 50"));
		Assert.Equal("1", Pref("Scene"));
	}

	[Fact]
	public void ExitDialogHidesTheMenuUntilNoAndYesQuits()
	{
		OpenMenu();
		Run("click btnExit");
		Assert.True(Shown("ExitDialog"));
		Assert.False(Shown("MenuMiddle") || Shown("MenuLeft") || Shown("MenuRight"));
		Run("click btnNo");
		Assert.False(Shown("ExitDialog"));
		Assert.True(Shown("MenuMiddle") && Shown("MenuLeft") && Shown("MenuRight"));
		// Both clicks run in one call, so its output holds the quit line.
		Assert.Contains("The game quits", Run("click btnExit", "click btnYes"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SettingsOpenAndBackReloadsTheMenu()
	{
		OpenMenu();
		Run("click btnSetting");
		Assert.True(Shown("OptionBackGround") && Shown("OptionMiddle") && Shown("OptionDown"));
		Assert.False(Shown("MenuBackground") || Shown("MenuTitle") || Shown("MenuMiddle"));
		Assert.Contains("Loaded scene 1 Menu", Run("click btnOptionBack"));
		// The reload runs in the click's own frame; this frame starts the new menu's scripts.
		Run("frames 1");
		Assert.True(Shown("MenuMiddle"));
	}

	[Fact]
	public void SoundOffIsSavedAndAppliedAtTheNextMenuStart()
	{
		OpenMenu();
		Run("click btnSetting", "click btnSoundOn");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("0", Pref("Sound"));
		Assert.True(Shown("btnSoundOff") && !Shown("btnSoundOn"));
		// Reopened, the menu must show the off button from the saved 0.
		OpenMenu();
		Run("click btnSetting");
		Assert.True(Shown("btnSoundOff") && !Shown("btnSoundOn"));
		Run("click btnSoundOff");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("1", Pref("Sound"));
		Assert.True(Shown("btnSoundOn") && !Shown("btnSoundOff"));
	}

	[Fact]
	public void SlidersSaveTheirValuesAndStartFromThem()
	{
		OpenMenu();
		// The values arrive as text and are converted to each method's parameter type.
		Run("send MenuHandler OnMusicChange 0.5", "send MenuHandler OnSenstivityChange 0.5");
		Assert.Equal(8, Menu.turnSpeed);
		OpenMenu();
		Run("click btnSetting");
		Assert.Equal(0.5f, Get<UISlider>("MusicSlider").sliderValue);
		Assert.Equal(0.5f, Get<UISlider>("SenstivitySlider").sliderValue);
		// Scene 5, the first ambush level, must start its camera at the same turn speed.
		Run("load 5", "frames 1");
		Assert.Equal(8, RotateCamera.turnSpeed);
	}

	[Fact]
	public void ZeroSensitivityFallsBackToOneOnBothSliders()
	{
		OpenMenu();
		Run("send MenuHandler OnSenstivityChange 0");
		Assert.Equal(4, Menu.turnSpeed);
		Assert.Equal("0.1", Pref("SenstivityValue"));
		// The quotes keep Main Camera one word.
		Run("load 5", "frames 1", "send \"Main Camera\" OnSliderChange 0");
		Assert.Equal(7, RotateCamera.turnSpeed);
		Assert.Equal("0.1", Pref("SliderValue"));
	}

	[Fact]
	public void MoreGamesAndShareOpenTheirUrls()
	{
		OpenMenu();
		// The links are expected escaped: a space as %20, a colon as %3A.
		Assert.Contains("Open URL https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en", Run("click btnMoreGames"));
		var share = Run("click btnShare");
		Assert.Contains("Open URL http://www.facebook.com/dialog/feed?app_id=", share);
		Assert.Contains("&name=Tank%20Battles%3A%20Combat%20Arena&", share);
	}

	[Fact]
	public void LeaderBoardAndInfoReplaceTheMenu()
	{
		OpenMenu();
		Run("click btnLeaderBoard");
		Assert.True(Shown("LeaderBoard") && !Shown("MenuLeft"));
		OpenMenu();
		Run("click btnInfo");
		Assert.True(Shown("InfoScreen") && !Shown("MenuMiddle"));
	}

	[Fact]
	public void PlayAnimationEventOpensModes()
	{
		OpenMenu();
		var output = Run("click btnPlay");
		Assert.Contains("Animation anim_btnPlay", output);
		Assert.Contains("Loaded scene 2 Modes", output);
		// The flag is saved as the text False.
		Assert.Equal("False", Pref("LevelSelection"));
	}

	[Fact]
	public void AnalyticsLogsTheScreenOfTheSavedScene()
	{
		Assert.Contains("Analytics screen Tank Battle MenuScreen", Run("load 1", "frames 1"));
		Run("load 2", "frames 1", "click btnSurvival");
		Assert.Contains("Analytics screen Tank Battle SurvivalMode", Run("load 13", "frames 1"));
	}

	[Fact]
	public void TopScoresKeepOneTwoAndThreePlaces()
	{
		OpenMenu();
		Run("click btnLeaderBoard");
		var scores = Get<TopScorerLists>("LeaderBoard");
		// Traced: 50 then 40 fill first and second; another 40 takes third, and 50 then pushes
		// both 40s down, dropping one.
		Run("send LeaderBoard topThreescoreListUpdate 50", "send LeaderBoard topThreescoreListUpdate 40");
		Assert.Equal((50, 40, 0), (scores.getFirstPosition(), scores.getSecondPosition(), scores.getThirdPosition()));
		Run("send LeaderBoard topThreescoreListUpdate 40");
		Assert.Equal((50, 40, 40), (scores.getFirstPosition(), scores.getSecondPosition(), scores.getThirdPosition()));
		Run("send LeaderBoard topThreescoreListUpdate 50");
		Assert.Equal((50, 50, 40), (scores.getFirstPosition(), scores.getSecondPosition(), scores.getThirdPosition()));
		Run("send LeaderBoard topTwoScoreListUpdate 60", "send LeaderBoard topTwoScoreListUpdate 60");
		Assert.Equal((60, 60), (scores.getFirstPosition(), scores.getSecondPosition()));
		Assert.Equal("60", Pref("FirstScore"));
		Run("send LeaderBoard topScorerListUpdate 70");
		Assert.Equal(70, scores.getFirstPosition());
	}
}
