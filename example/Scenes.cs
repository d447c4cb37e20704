// The game's scenes, built in plain code in place of the engine's scene files: the objects, names, tags,
// components, fields and hidden panels that the scripts in src/ look for. No art: a clip or a prefab is a
// named blank object.
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// Indexes match Build: 0 to 4 are menus and loading screens, 5 to 12 ambush levels, 13 and 14
	/// the survival arenas.
	/// </summary>
	public static readonly string[] names = { "Loading", "Menu", "Modes", "GameOver", "LevelLoading", "Level1", "Level2", "Level3",
		"Level4", "Level5", "Level6", "Level7", "Level8", "SurvivalDesertArena", "SurvivalMountainArena" };

	public static void Build(int index)
	{
		// Every scene starts with a camera tagged MainCamera, which Camera.main finds by tag;
		// Level moves it and adds RotateCamera.
		var camera = Make("Main Camera", tag: "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		// Index 13 gives the survival desert arena and 14 the mountain one: Level gets survival
		// for 13 and up, mountain only for 14.
		if (index == 0)
			Make("Loading").AddComponent<LoadingScript>().progressBarP = Bar("ProgressBar", 0, null);
		else if (index == 1)
			Menu();
		else if (index == 2)
			Modes();
		else if (index == 3)
			GameOver();
		else if (index == 4)
			Make("LevelLoading").AddComponent<LevelProgressBar>().progressBarP = Bar("ProgressBar", 0, null);
		else
			Level(camera, index >= 13, index == 14);
	}

	static void Menu()
	{
		var handler = Make("MenuHandler");
		var menu = handler.AddComponent<Menu>();
		handler.AddComponent<SoundHandler>();
		Make("Analytics").AddComponent<analyticsScript>();
		menu.mainMenuBackgroundPanel = Make("MenuBackground");
		menu.mainMenuTitlePanel = Make("MenuTitle");
		// Besides background and title, only the three menu panels start shown; exit dialog,
		// options, info and leaderboard are built hidden, so Find misses them until a script shows
		// them.
		menu.mainMenuMiddlePanel = Panel<myScript>("MenuMiddle", true, "btnPlay");
		// Playing the anim_btnPlay clip on btnPlay sends PlayButtonMethod to that object's
		// scripts.
		Event(Child(menu.mainMenuMiddlePanel, "btnPlay"), "anim_btnPlay", "PlayButtonMethod");
		menu.mainMenuLeftPanel = Panel<myScript>("MenuLeft", true, "btnSetting", "btnInfo", "btnLeaderBoard");
		menu.mainMenuRightPanel = Panel<myScript>("MenuRight", true, "btnMoreGames", "btnShare", "btnExit");
		menu.exitDialoguePanel = Panel<myScript>("ExitDialog", false, "btnYes", "btnNo");
		menu.OptionBackGroundPanel = Make("OptionBackGround", active: false);
		menu.OptionMiddlePanel = Panel<UISlider>("OptionMiddle", false, "MusicSlider", "SenstivitySlider");
		menu.musicSlider = Child(menu.OptionMiddlePanel, "MusicSlider");
		menu.senstivitySlider = Child(menu.OptionMiddlePanel, "SenstivitySlider");
		// The sound buttons are shown under the hidden option panel and get myScript by hand, as
		// Panel does not make them.
		menu.soundOnn = Make("btnSoundOn", menu.OptionMiddlePanel);
		menu.soundOff = Make("btnSoundOff", menu.OptionMiddlePanel);
		menu.soundOnn.AddComponent<myScript>();
		menu.soundOff.AddComponent<myScript>();
		menu.OptionDownPanel = Panel<myScript>("OptionDown", false, "btnOptionBack");
		menu.InfoScreen = Make("InfoScreen", active: false);
		menu.LeaderBoard = Make("LeaderBoard", active: false);
		menu.LeaderBoard.AddComponent<TopScorerLists>();
		// This loop runs over the objects made so far, so it stays last: a myScript added later
		// would keep no click sound.
		var click = Clip("click");
		foreach (var o in Engine.objects)
			if (o.GetComponent<myScript>() is myScript button)
				button.clickSound = click;
	}

	static void Modes()
	{
		Make("SoundPlayer").AddComponent<SoundPlayer>().clickSound = new[] { Clip("click"), Clip("desert"), Clip("destroy"), Clip("missile"), Clip("victory") };
		var modes = Make("ModeHandler").AddComponent<ModeHandlerScript>();
		modes.ModePanelMiddle = Panel<ModeButtonHandler>("ModePanelMiddle", true, "btnAmubsh", "btnSurvival");
		modes.ModePanelDown = Panel<ModeButtonHandler>("ModePanelDown", true, "btnModeBack");
		Event(Child(modes.ModePanelDown, "btnModeBack"), "anim_btnmodeBack", "BtnModeBack");
		var levels = modes.AmbushPanelMiddle = Panel<LevelButtonsListener>("AmbushPanelMiddle", false, "1", "2", "3", "4", "5", "6", "7", "8");
		levels.AddComponent<DisplayLevels>();
		// Tagged level, the eight buttons come back from FindGameObjectsWithTag only while their
		// panel is shown.
		foreach (var level in levels.transform.children)
			level.gameObject.tag = "level";
		// Made after the tag loop, btnComingSoon keeps Untagged.
		Make("btnComingSoon", levels).AddComponent<ComingSoonLevels>();
		var weapons = modes.AmbushPanelDown = Panel<ModeButtonHandler>("AmbushPanelDown", false, "btnBackAmbush");
		// Normal starts shown, missile and shield hidden; both arrows share the same three
		// objects.
		GameObject normal = Make("NormalMode", weapons), missile = Make("MissileMode", weapons, false), shield = Make("ShieldMode", weapons, false);
		foreach (var arrow in new[] { "Left", "Right" })
		{
			var selection = Make(arrow, weapons).AddComponent<WeaponSelection>();
			selection.NormalMode = normal;
			selection.MissileMode = missile;
			selection.ShieldMode = shield;
		}
		Make("PowerUpsInfo", weapons).AddComponent<UILabel>();
		modes.SurvivalPanelMiddle = Panel<ModeButtonHandler>("SurvivalPanelMiddle", false, "btnDesertArena", "btnMountainVelly");
		Event(Child(modes.SurvivalPanelMiddle, "btnDesertArena"), "desert", "DesetArena");
		Event(Child(modes.SurvivalPanelMiddle, "btnMountainVelly"), "mount", "MountArena");
		modes.SurvivalPanelDown = Panel<ModeButtonHandler>("SurvivalPanelDown", false, "btnSurvivalBack");
		modes.ComingSoonPanel = Panel<ComingSoonLevels>("ComingSoonPanel", false, "ComingSoonDialog");
	}

	static void GameOver()
	{
		var handler = Make("GameOverHandler").AddComponent<GameOverHandler>();
		handler.GSurvivalTitlePanel = Make("GSurvivalTitlePanel", active: false);
		handler.GAmbushTitlePanel = Make("GAmbushTitlePanel", active: false);
		handler.GSurvivalMiddlePanel = Panel<UILabel>("GSurvivalMiddlePanel", false, "TankDestroyed", "BossTankDestroyed", "TotalScore");
		handler.GSurvivalMiddlePanel.AddComponent<SurvivalScoreHandler>();
		handler.GAmbushMiddlePanel = Make("GAmbushMiddlePanel", active: false);
		handler.LeaderBordPanel = Make("LeaderBordPanel", active: false);
		Make("btnMenu").AddComponent<GameOverButtonsListener>();
	}

	/// <summary>An ambush level, or a survival arena.</summary>
	static void Level(GameObject camera, bool survival, bool mountain)
	{
		camera.transform.position = new Vector3(0, 2, 0);
		camera.AddComponent<RotateCamera>();
		Make("First Person Controller", y: 1);
		Make("Graphics", y: 1);
		Make("Analytics").AddComponent<analyticsScript>();
		// The player's missile is a detached prefab; in the arenas it also carries test.
		var missile = Missile("Missile");
		if (survival)
		{
			missile.AddComponent<test>();
			var handler = Make("SurvivalHandler").AddComponent<SurvivalHandler>();
			for (int i = 0; i < 3; i++)
			{
				// Each of the first three enemies is a detached prefab tagged Enemy, with
				// TankGeneralScript and an agent.
				handler.enemies[i] = Prefab(Make("EnemyTank" + (i + 1), tag: "Enemy"));
				handler.enemies[i].AddComponent<TankGeneralScript>();
				handler.enemies[i].AddComponent<NavMeshAgent>();
			}
			// Three spawn points, at x -20, 0 and 20, all at z 40.
			for (int x = -20; x <= 20; x += 20)
				Make("EnemyGeneratedPosition", tag: "EnemyGeneratedPosition", x: x, z: 40);
		}
		else
		{
			var tanks = Make("TankHandler").AddComponent<Tank>();
			// TankPrefab is a full tank; Detach takes its turret and fire point out of the scene
			// with it.
			tanks.TankPrefab = Prefab(EnemyTank(0, 0));
			tanks.powerUps = new[] { Prefab(Make("PowerUp1")), Prefab(Make("PowerUp2")) };
			for (int x = -20; x <= 20; x += 20)
				Make("tankLocation", tag: "tankLocation", x: x, z: 40);
			// Two live tanks start in the scene, at x -10 and 10, z 25.
			EnemyTank(-10, 25);
			EnemyTank(10, 25);
			Make("Boundary", z: 100).AddComponent<test>();
		}
		var gamePlay = Make("GamePlayPanel");
		Make("btnFire", gamePlay).AddComponent<player>().missile = missile;
		Bar("lifeBar", 1, gamePlay);
		Bar("SensitivitySlider", 0, gamePlay);
		var pause = Make("pauseScreenHandler").AddComponent<Pause>();
		pause.gamePlayPanel = gamePlay;
		string[] buttons = { "Options", "Resume", "Restart", "Menu" };
		pause.pausePanel = survival ? Panel<SurvivalPauseOptions>("PausePanel", false, buttons) : Panel<pauseOptionOnclick>("PausePanel", false, buttons);
		// The pause panel is hidden, so its pauseStart gets Start only once the panel is shown.
		pause.pausePanel.AddComponent<pauseStart>();
		if (mountain)
			Make("Mountain").AddComponent<SurvivalMountain>();
	}

	/// <summary>
	/// The turret is tagged enemy, lower case, unlike the arenas' Enemy prefabs; positions are
	/// given in world terms and Make turns them local: a tank at (10, 0, 25) gives its turret (0,
	/// 1, 0) and the fire point (0, 0, 2) under the turret.
	/// </summary>
	static GameObject EnemyTank(float x, float z)
	{
		var tank = Make("EnemyTank", x: x, z: z);
		tank.AddComponent<tankScript>();
		tank.AddComponent<NavMeshAgent>();
		var turret = Make("Turret", tank, tag: "enemy", x: x, y: 1, z: z);
		var fire = turret.AddComponent<enemyTankFireScript>();
		fire.missile = Missile("EnemyMissile");
		fire.fireParticle = Prefab(Make("Fire"));
		fire.fireParticle.AddComponent<desmodel>();
		Make("firePoint", turret, x: x, y: 1, z: z + 2);
		return tank;
	}

	static GameObject Missile(string name)
	{
		// Detached first, so this original never runs in the scene; Instantiate brings clones
		// back.
		var missile = Prefab(Make(name));
		missile.AddComponent<Rigidbody>();
		missile.AddComponent<missileScript>();
		return missile;
	}

	/// <summary>
	/// The parent is set before the position because the position setter converts world to local
	/// against the current parent; the other order would keep world values as local offsets.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		var o = new GameObject(name) { tag = tag, activeSelf = active };
		o.transform.parent = parent?.transform;
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>A panel, hidden or shown, of objects that each carry T.</summary>
	static GameObject Panel<T>(string name, bool active, params string[] children) where T : Component, new()
	{
		var panel = Make(name, active: active);
		foreach (var child in children)
			Make(child, panel).AddComponent<T>();
		return panel;
	}

	static GameObject Bar(string name, float value, GameObject parent)
	{
		var bar = Make(name, parent);
		bar.AddComponent<UISlider>().sliderValue = value;
		return bar;
	}

	/// <summary>
	/// The child must exist: FindChild gives null otherwise and .gameObject throws.
	/// </summary>
	static GameObject Child(GameObject parent, string name) => parent.transform.FindChild(name).gameObject;

	static void Event(GameObject o, string clip, string method) => o.AddComponent<Animation>().events[clip] = method;

	static AudioClip Clip(string name) => new AudioClip { name = name };

	/// <summary>
	/// Removes the object and its children from the scene list, so Find, tags and frames skip them,
	/// while Instantiate can still copy them in.
	/// </summary>
	static GameObject Prefab(GameObject o)
	{
		Engine.Detach(o);
		return o;
	}
}
