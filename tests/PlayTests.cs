/*
 * Exercises the gameplay scenes by loading them, firing, faking collisions with hit commands and
 * simulating mouse drags. It then checks spawned objects, positions, velocities, UI values and
 * PlayerPrefs. The Named helper collects every engine object with an exact name, so an empty
 * result means the clones no longer exist. Static state such as SurvivalHandler's kill counts and
 * Time.timeScale is read directly. The survival test carries those counts into the game-over scene
 * 3 to check its labels.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : HostTest
{
	/// <summary>
	/// The match is on the exact name, so Named("EnemyTank") does not pick up EnemyTank(Clone).
	/// </summary>
	static GameObject[] Named(string name) => Engine.objects.Where(o => o.name == name).ToArray();

	[Fact]
	public void FireSendsAMissileFromTheCameraAlongItsForward()
	{
		Run("load 5", "frames 1", "click btnFire");
		var missile = GameObject.Find("Missile(Clone)");
		// The missile starts at the camera position (0, 2, 0) and moves at 150 along the camera's
		// forward, here +z.
		Assert.Equal("(0, 2, 0)", missile.transform.position.ToString());
		Assert.Equal("(0, 0, 150)", missile.rigidbody.velocity.ToString());
	}

	[Fact]
	public void ThirdHitDestroysTheTankAndLeavesFireANewTankAndAPowerUp()
	{
		Run("load 5", "frames 1");
		var tank = GameObject.Find("Turret").transform.parent.gameObject;
		// Two hits leave the tank alive, but each missile is removed on impact.
		Run("click btnFire", "hit \"Missile(Clone)\" Turret", "click btnFire", "hit \"Missile(Clone)\" Turret");
		Assert.True(tank);
		Assert.Empty(Named("Missile(Clone)"));
		Run("click btnFire", "hit \"Missile(Clone)\" Turret");
		Assert.False(tank);
		// The fire and the power-up appear where the tank was, with the power-up 0.55 higher. A
		// new tank spawns on one of the tankLocation points.
		Assert.Equal("(-10, 1, 25)", GameObject.Find("Fire(Clone)").transform.position.ToString());
		var spawned = GameObject.Find("EnemyTank(Clone)").transform.position;
		Assert.Contains(spawned.ToString(), GameObject.FindGameObjectsWithTag("tankLocation").Select(o => o.transform.position.ToString()));
		var powerUp = Engine.objects.Single(o => o.name.StartsWith("PowerUp"));
		Assert.Equal("(-10, 1.55, 25)", powerUp.transform.position.ToString());
		// After 160 frames the fire is gone but the power-up remains; it disappears within 350
		// more frames.
		Run("frames 160");
		Assert.Empty(Named("Fire(Clone)"));
		Assert.True(powerUp);
		Run("frames 350");
		Assert.False(powerUp);
	}

	[Fact]
	public void EnemyFiresFromItsFirePointAndAHitLowersTheLifeBar()
	{
		Run("load 5", "frames 1", "send Turret fire");
		var missile = GameObject.Find("EnemyMissile(Clone)");
		Assert.Equal(GameObject.Find("firePoint").transform.position.ToString(), missile.transform.position.ToString());
		// The enemy missile starts at firePoint and moves at 1000 along +z. One hit on the player
		// sets lifeBar to 0.95.
		Assert.Equal("(0, 0, 1000)", missile.rigidbody.velocity.ToString());
		Run("hit \"EnemyMissile(Clone)\" \"First Person Controller\"");
		Assert.Equal(0.95f, Get<UISlider>("lifeBar").sliderValue, 0.0001f);
	}

	[Fact]
	public void TanksHeadForTheCamera()
	{
		Run("load 5", "frames 1");
		// Every tank named EnemyTank has its NavMeshAgent destination set to the camera position
		// (0, 2, 0).
		Assert.All(Named("EnemyTank"), tank => Assert.Equal("(0, 2, 0)", tank.GetComponent<NavMeshAgent>().destination.ToString()));
	}

	[Fact]
	public void DraggingTurnsTheCameraAtTheSliderSpeed()
	{
		Run("load 5", "frames 1");
		// A slider value of 0.5 is saved to SliderValue and logged as speed 11.
		Assert.Contains("New Speed Value 11", Run("send \"Main Camera\" OnSliderChange 0.5"));
		Assert.Equal("0.5", Pref("SliderValue"));
		// An 80-pixel drag turns the camera 1.1 degrees, so forward.x equals sin(1.1°) to four
		// places. A 400-pixel drag held for 60 frames should leave the yaw between 147 and 152.5
		// degrees.
		Run("mouse 400 240 down", "frames 1", "mouse 480 240", "frames 1", "mouse 480 240 up");
		var forward = Camera.main.transform.forward;
		Assert.Equal(System.Math.Sin(1.1 * System.Math.PI / 180), forward.x, 4);
		Run("mouse 400 240 down", "frames 1", "mouse 800 240", "frames 60", "mouse 800 240 up");
		Assert.InRange(Camera.main.transform.eulerAngles.y, 147, 152.5f);
	}

	[Fact]
	public void PauseResumeRestartAndMenu()
	{
		// CurrentLevel 2 makes Restart reload scene 6 as Level2.
		PlayerPrefs.SetInt("CurrentLevel", 2);
		// Pausing sets timeScale to 0; Resume, Restart and Menu each set it back to 1.
		Run("load 6", "frames 1", "click pauseScreenHandler");
		Assert.True(Shown("PausePanel") && !Shown("GamePlayPanel"));
		Assert.Equal(0, Time.timeScale);
		Run("click Resume");
		Assert.True(Shown("GamePlayPanel") && !Shown("PausePanel"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("Loaded scene 6 Level2", Run("click pauseScreenHandler", "click Restart"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("Loaded scene 1 Menu", Run("frames 1", "click pauseScreenHandler", "click Menu"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SurvivalWavesComeWhenAllEnemiesAreGoneAndAreCounted()
	{
		PlayerPrefs.SetString("GameMode", "SurvivalEnd");
		Run("load 13", "frames 1");
		// Scene 13 starts with three Enemy-tagged tanks. Killing all three brings a new wave of
		// three within one frame and records 2 normal and 3 boss kills.
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Enemy").Length);
		foreach (var enemy in new[] { "EnemyTank1(Clone)", "EnemyTank2(Clone)", "EnemyTank3(Clone)" })
			Run("click btnFire", "hit \"Missile(Clone)\" " + enemy);
		Run("frames 1");
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Enemy").Length);
		Assert.Equal((2, 3), (SurvivalHandler.normalTankKilled, SurvivalHandler.bossesTankKilled));
		// The game-over scene shows those counts and a total score of 1700.
		Run("load 3", "frames 1");
		Assert.Equal(("2", "3", "1700"), (Get<UILabel>("TankDestroyed").text, Get<UILabel>("BossTankDestroyed").text, Get<UILabel>("TotalScore").text));
	}

	[Fact]
	public void SurvivalRestartOpensTheSavedArena()
	{
		// Choosing the mountain arena saves it, so Restart reloads scene 14,
		// SurvivalMountainArena.
		Run("load 2", "frames 1", "click btnSurvival", "click btnMountainVelly", "frames 1", "click pauseScreenHandler");
		Assert.Contains("Loaded scene 14 SurvivalMountainArena", Run("click Restart"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void BoundaryRemovesWhatHitsIt()
	{
		Run("load 5", "frames 1", "click btnFire");
		// Anything that hits Boundary is destroyed, and the log prints Its Shooted.
		Assert.Contains("Its Shooted", Run("hit \"Missile(Clone)\" Boundary"));
		Assert.Empty(Named("Missile(Clone)"));
	}
}
