/*
 * Drives the mode-selection scene 2 and the game-over scene 3 through the HostTest command runner.
 * Each test checks which panels are shown, which PlayerPrefs keys are written, and which scenes
 * load after each click. Most tests start from OpenModes, which loads scene 2 and runs one frame
 * so the scene's start-up code has run before any click. Prefs set before that call change the
 * scene's first state, and results are read back through Shown, Pref, Get and the text Run
 * returns.
 */
using UnityEngine;
using Xunit;

public class ModeTests : HostTest
{
	void OpenModes() => Run("load 2", "frames 1");

	[Fact]
	public void ModePanelsSaveSceneAndModeAndTheBackButtonsReturn()
	{
		OpenModes();
		Run("click btnAmubsh");
		Assert.True(Shown("AmbushPanelMiddle") && Shown("AmbushPanelDown") && !Shown("ModePanelMiddle") && !Shown("ModePanelDown"));
		// Opening Ambush saves scene 2 and AmbushEnd, and Survival below saves scene 3 and
		// SurvivalEnd. Going back from Ambush reloads the Modes scene and sets LevelSelection to
		// False.
		Assert.Equal(("2", "AmbushEnd"), (Pref("Scene"), Pref("GameMode")));
		Assert.Contains("Loaded scene 2 Modes", Run("click btnBackAmbush"));
		Assert.Equal("False", Pref("LevelSelection"));
		// The extra frame lets the reloaded Modes scene start before the next click.
		Run("frames 1", "click btnSurvival");
		Assert.True(Shown("SurvivalPanelMiddle") && Shown("SurvivalPanelDown") && !Shown("ModePanelMiddle"));
		Assert.Equal(("3", "SurvivalEnd"), (Pref("Scene"), Pref("GameMode")));
		Run("click btnSurvivalBack");
		Assert.True(Shown("ModePanelMiddle") && Shown("ModePanelDown") && !Shown("SurvivalPanelMiddle"));
		var output = Run("click btnModeBack");
		Assert.Contains("Animation anim_btnmodeBack", output);
		Assert.Contains("Loaded scene 1 Menu", output);
	}

	[Fact]
	public void LevelSelectionTrueOpensOnTheAmbushPanels()
	{
		// This is set before loading, so the scene opens on the Ambush panels and not on the mode
		// panels.
		PlayerPrefs.SetString("LevelSelection", "True");
		OpenModes();
		Assert.True(Shown("AmbushPanelMiddle") && Shown("AmbushPanelDown") && !Shown("ModePanelMiddle"));
	}

	[Theory]
	[InlineData("btnDesertArena", "SurvivalDesertArena", 13)]
	[InlineData("btnMountainVelly", "SurvivalMountainArena", 14)]
	public void ArenaButtonsSaveTheArenaAndOpenIt(string button, string arena, int scene)
	{
		OpenModes();
		// Each arena button loads its own scene and also saves the arena name under GameModeType.
		Assert.Contains("Loaded scene " + scene + " " + arena, Run("click btnSurvival", "click " + button));
		Assert.Equal(arena, Pref("GameModeType"));
	}

	[Fact]
	public void ComingSoonDialogOpensAndCloses()
	{
		OpenModes();
		Run("click btnAmubsh", "click btnComingSoon");
		Assert.True(Shown("ComingSoonDialog"));
		Run("click ComingSoonDialog");
		// The click lands on ComingSoonDialog, but closing is checked through ComingSoonPanel.
		Assert.False(Shown("ComingSoonPanel"));
	}

	[Fact]
	public void LevelsShowUpToTheClearedOne()
	{
		// With ClearLevel 3, buttons 1 to 3 are shown and 4 and 8 stay hidden.
		PlayerPrefs.SetInt("ClearLevel", 3);
		OpenModes();
		Run("click btnAmubsh");
		Assert.True(Shown("1") && Shown("3"));
		Assert.False(Shown("4") || Shown("8"));
	}

	[Fact]
	public void LevelButtonSavesTheLevelAndTheBarOpensIt()
	{
		OpenModes();
		// Clicking level 1 goes to the loading scene 4 first and saves 1 as both CurrentLevel and
		// ClickedLevel. After 160 frames the loading bar moves on to scene 5, Level1.
		Assert.Contains("Loaded scene 4 LevelLoading", Run("click btnAmubsh", "click 1"));
		Assert.False(Shown("2"));
		Assert.Equal(("1", "1"), (Pref("CurrentLevel"), Pref("ClickedLevel")));
		Assert.Contains("Loaded scene 5 Level1", Run("frames 160"));
	}

	[Fact]
	public void WeaponArrowsStepThroughTheModesAndStopAtTheEnds()
	{
		OpenModes();
		// One Left click first shows that the left arrow stops at NormalMode.
		Run("click btnAmubsh", "click Left");
		Assert.Equal(("NormalMode", "Unlimited"), (WeaponSelection.weaponMode, Get<UILabel>("PowerUpsInfo").text));
		Assert.True(Shown("NormalMode") && !Shown("MissileMode"));
		// Three Right clicks go Missile, Shield, then stay on Shield at the right end. Three Left
		// clicks go Missile, Normal, then stay on Normal. PowerUpsInfo reads X 3, X 1 and
		// Unlimited for those modes.
		string[] shown = { "MissileMode", "ShieldMode", "ShieldMode", "MissileMode", "NormalMode", "NormalMode" };
		string[] info = { "X 3", "X 1", "X 1", "X 3", "Unlimited", "Unlimited" };
		for (int i = 0; i < shown.Length; i++)
		{
			Run(i < 3 ? "click Right" : "click Left");
			Assert.True(Shown(shown[i]));
			Assert.Equal((shown[i], shown[i], info[i]), (Pref("WeaponMode"), WeaponSelection.weaponMode, Get<UILabel>("PowerUpsInfo").text));
		}
	}

	[Theory]
	[InlineData("SurvivalEnd", "GSurvivalTitlePanel", "GSurvivalMiddlePanel")]
	[InlineData("AmbushEnd", "GAmbushTitlePanel", "GAmbushMiddlePanel")]
	[InlineData(null, "GAmbushTitlePanel", "GAmbushMiddlePanel")]
	[InlineData("Other", null, null)]
	public void GameOverShowsThePanelsOfTheGameMode(string mode, string title, string middle)
	{
		// A null mode leaves GameMode unset and still expects the Ambush panels. An unknown mode
		// expects all four panels hidden.
		if (mode != null)
			PlayerPrefs.SetString("GameMode", mode);
		Run("load 3", "frames 1");
		foreach (var panel in new[] { "GSurvivalTitlePanel", "GSurvivalMiddlePanel", "GAmbushTitlePanel", "GAmbushMiddlePanel" })
			Assert.Equal(panel == title || panel == middle, Shown(panel));
		Assert.Contains("Loaded scene 1 Menu", Run("click btnMenu"));
	}

	[Fact]
	public void SoundPlayerPlaysEachNamedSound()
	{
		OpenModes();
		var output = Run("send SoundPlayer PlaySoundType Click", "send SoundPlayer PlaySoundType Desert", "send SoundPlayer PlaySoundType Destroy",
			"send SoundPlayer PlaySoundType Mfire", "send SoundPlayer PlaySoundType Victory", "send SoundPlayer PlaySoundType Nfire");
		// Six sounds are sent but only five lines are expected: Mfire prints missile, and Nfire
		// adds no line.
		Assert.Equal("Sound click\nSound desert\nSound destroy\nSound missile\nSound victory\n", output.Replace("\r", ""));
	}
}
