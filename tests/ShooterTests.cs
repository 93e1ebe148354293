/*
 * Loads full levels built by Player and checks Shooter and Shooterfrenzy: camera aim, the
 * per-level spawn tables, prop spawning and retry, the pause and reset keys, and the frenzy HUD.
 * Static counters such as CubeCount, boxcount and towerCounter are read right after a load, so
 * Shooter.level has to be set before loading. Spawned props are counted by their clone names.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ShooterTests : Play
{
	[Fact]
	public void AimTurnsTheCameraByTheAxesAndKeepsNoRoll()
	{
		TimeAttack();
		Transform cam = Find("Main Camera").transform;
		Engine.axes["Horizontal"] = 1;
		Engine.axes["Vertical"] = 1;
		Engine.Frame(0.5f);
		// Both axes at 1 over 0.5 s turn x to 332.5 (-27.5) and y to 27.5, 55 degrees a second;
		// roll is compared through IEEERemainder, so 0 and 360 both pass.
		Assert.Equal(332.5f, cam.eulerAngles.x, 3);
		Assert.Equal(27.5f, cam.eulerAngles.y, 3);
		Engine.Frame(0.5f);
		Assert.Equal(0, Math.IEEERemainder(cam.eulerAngles.z, 360), 3);
	}

	/// <summary>Loads the level with only its walls on layer 9, so that nothing but a wall keeps a prop from its spot.</summary>
	static void LoadWithOnlyWallsOnLayer9(string level, Action build)
	{
		Engine.Level(level, build);
		Engine.Load(level);
		Shooter shooter = Find("Main Camera").GetComponent<Shooter>();
		// Wall's layer is left as it is.
		shooter.Tower.layer = shooter.Cylinder.layer = shooter.smallTower.layer = shooter.Box.layer = 0;
	}

	static int[] Props()
	{
		// Counts come back in this fixed order, matched by the name Instantiate gives a clone.
		return new[] { "Cylinder", "Tower", "smallTower", "Box", "Wall" }.Select(p => Count(p + "(Clone)")).ToArray();
	}

	[Fact]
	public void PropsSpawnOneOfEachKindAFrameUpToTheLevelsCounts()
	{
		LoadWithOnlyWallsOnLayer9("timeattack", Player.TimeAttack);
		Engine.Frame();
		// At level 1 one frame gives CubeCount 14 and two cylinders, a tower and a small tower;
		// ten more frames add only a second small tower.
		Assert.Equal(14, Shooter.CubeCount);
		Assert.Equal(new[] { 2, 1, 1, 0, 0 }, Props());
		Frames(10);
		Assert.Equal(new[] { 2, 1, 2, 0, 0 }, Props());
	}

	[Fact]
	public void LevelTablesHoldAtLevelFiveAndAbove()
	{
		Shooter.level = 5;
		TimeAttack();
		// Level 9 raises the level-5 table from 38, 2, 4 to 44, 4, 4; frenzy loads also follow
		// Shooter.level, giving 56, 4, 6 at 9 and 54, 2, 6 at 5.
		Assert.Equal((38, 2, 4), (Shooter.CubeCount, Shooter.boxcount, Shooter.towerCounter));
		Shooter.level = 9;
		TimeAttack();
		Assert.Equal((44, 4, 4), (Shooter.CubeCount, Shooter.boxcount, Shooter.towerCounter));
		Load("frenzy", Frenzy);
		Assert.Equal((56, 4, 6), (Shooterfrenzy.CubeCount, Shooterfrenzy.boxcount, Shooterfrenzy.towerCounter));
		Shooter.level = 5;
		Load("frenzy", Frenzy);
		Assert.Equal((54, 2, 6), (Shooterfrenzy.CubeCount, Shooterfrenzy.boxcount, Shooterfrenzy.towerCounter));
	}

	[Fact]
	public void WallsRiseOnlyInTimeAttack()
	{
		Shooter.level = 2;
		LoadWithOnlyWallsOnLayer9("freeplay", FreePlay);
		// At level 2 free play raises no wall in ten frames, while time attack raises one.
		Frames(10);
		Assert.Equal(0, Count("Wall(Clone)"));
		LoadWithOnlyWallsOnLayer9("timeattack", Player.TimeAttack);
		Frames(10);
		Assert.Equal(1, Count("Wall(Clone)"));
	}

	[Fact]
	public void ASpawnWhoseSpotIsTakenIsRetriedNextFrame()
	{
		Engine.Level("blocked", () => {
			Player.TimeAttack();
			// Layer-9 blockers at x 12.5, height 3 and z -10, -5, 0 and 5 occupy the right-hand
			// spots the test watches.
			for (int z = -10; z <= 5; z += 5)
				new GameObject("Blocker") { layer = 9 }.transform.position = new Vector3(12.5f, 3, z);
		});
		Engine.Load("blocked");
		Func<int> rightCylinders = () => Engine.scene.OfType<GameObject>().Count(g => g.name == "Cylinder(Clone)" && g.transform.position.x == 12.5f);
		Frames(5);
		Assert.Equal(0, rightCylinders());
		foreach (GameObject blocker in Engine.scene.OfType<GameObject>().Where(g => g.name == "Blocker").ToList()) Object.Destroy(blocker);
		Engine.Frame();
		// One frame after the blockers go, a right-hand cylinder appears, so the blocked spawn was
		// retried rather than dropped.
		Assert.Equal(1, rightCylinders());
	}

	[Fact]
	public void EscapeTogglesPauseAndTimeWithThePauseSound()
	{
		TimeAttack();
		Press(KeyCode.Escape);
		Assert.True(Shooter.isPaused);
		Assert.Equal(0f, Time.timeScale);
		Press(KeyCode.Escape);
		Assert.False(Shooter.isPaused);
		Assert.Equal(1f, Time.timeScale);
		// Each press flips both isPaused and timeScale and plays the pause sound at 0.1.
		Assert.Equal(new[] { 0.1f, 0.1f }, Find("Main Camera").GetComponent<AudioSource>().played.Select(p => p.volume));
	}

	[Fact]
	public void RZeroesTheScoreAndReloadsTheLevelAfterItsSound()
	{
		TimeAttack();
		GameObject cam = Find("Main Camera");
		spaceScore.cubeScore = 5;
		// R zeroes cubeScore at once and plays reset at 0.1; the Main Camera is unchanged after 10
		// frames (0.2 s) and replaced after 20 (0.4 s).
		Press(KeyCode.R);
		Assert.Equal(0.1f, Played(cam, "reset"));
		Assert.Equal(0, spaceScore.cubeScore);
		Frames(10);
		Assert.Same(cam, Find("Main Camera"));
		Frames(10);
		Assert.NotSame(cam, Find("Main Camera"));
	}

	[Fact]
	public void FrenzyPlaysTheHudsLevelAndPause()
	{
		Load("frenzy", Frenzy);
		while (!spaceScore.levelClear) Player.DropCube();
		Assert.Equal(20, spaceScore.cubeScore);
		Click();
		Engine.Frame();
		Assert.Equal(25, Shooterfrenzy.CubeCount);
		Press(KeyCode.Escape);
		Assert.Contains("QUIT", Engine.drawn);
		Assert.Contains("RESTART", Engine.drawn);
	}
}
