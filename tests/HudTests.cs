using UnityEngine;
using Xunit;

public class HudTests : Play
{
	[Fact]
	public void CubesInTheZoneScoreAndClearTheLevelAtItsCount()
	{
		TimeAttack();
		for (int i = 0; i < 13; i++) Player.DropCube();
		Assert.Equal(13, spaceScore.cubeScore);
		// 44 cubes are built and each scored cube is destroyed, so 31 remain; the 14th drop then
		// clears the level.
		Assert.Equal(44 - 13, Count("Cube"));
		Assert.False(spaceScore.levelClear);
		Player.DropCube();
		Assert.True(spaceScore.levelClear);
	}

	[Fact]
	public void AClearedLevelStopsAimCannonPauseAndZoom()
	{
		TimeAttack();
		spaceScore.levelClear = true;
		GameObject cam = Find("Main Camera");
		Engine.axes["Horizontal"] = 1;
		Engine.keysDown.Add(KeyCode.Escape);
		// Aim input, Escape and a Fire1 release all arrive in the same frame after the clear, and
		// none of them is expected to take effect.
		Engine.Release("Fire1");
		Engine.Frame();
		Assert.Equal(Quaternion.identity, cam.transform.rotation);
		Assert.False(Shooter.isPaused);
		Assert.Equal(0, Count("Bullet(Clone)"));
		Engine.touches.Add(new Touch());
		Engine.touches.Add(new Touch { position = new Vector2(100, 0), deltaPosition = new Vector2(50, 0) });
		Engine.Frame();
		Assert.Equal(60f, cam.GetComponent<Camera>().fieldOfView);
		Assert.False(cam.GetComponent<AudioSource>().stopped);
	}

	[Fact]
	public void NextLevelBanksTheScoreSavesTheHighScoreAndAdds60Seconds()
	{
		TimeAttack();
		Cannon.power = 1100;
		Engine.Frame();
		Renderer bar = Find("Power bar").GetComponent<Renderer>();
		Assert.Equal(0.6f, bar.transform.localScale.x, 4);
		Assert.Equal(Time.time / 2, bar.material.color.r, 4);
		while (!spaceScore.levelClear) Player.DropCube();
		Engine.Frame();
		// Once the level is clear, time attack stops the clock with a time scale of 0, while free
		// play keeps it at 1.
		Assert.Equal(0f, Time.timeScale);
		float left = timer.timeLeft;
		Click();
		Engine.Frame();
		Assert.Equal(new[] { "Level: 2", "Score: 14", "Highscore: 14" }, Engine.drawn);
		Assert.Equal(14, PlayerPrefs.GetInt("High Score"));
		// 60 seconds are added, less the 0.02 s counted down in one frame after the click.
		Assert.Equal(left + 60 - 0.02f, timer.timeLeft, 3);
	}

	[Fact]
	public void AHighScoreNotBeatenIsKept()
	{
		PlayerPrefs.SetInt("High Score", 100);
		TimeAttack();
		spaceScore.cubeScore = 14;
		spaceScore.levelClear = true;
		Click();
		Engine.Frame();
		Assert.Equal(new[] { "Level: 2", "Score: 14", "Highscore: 100" }, Engine.drawn);
		Assert.Equal(100, PlayerPrefs.GetInt("High Score"));
	}

	[Fact]
	public void AClickOnNextLevelsPlaceBeforeTheClearDoesNothing()
	{
		TimeAttack();
		GameObject cam = Find("Main Camera");
		Click();
		Engine.Frame();
		Assert.Equal(1, Shooter.level);
		Assert.Same(cam, Find("Main Camera"));
		Assert.DoesNotContain("NEXT LEVEL", Engine.drawn);
	}

	[Fact]
	public void PauseMenuRestartsOrQuitsFromLevelOne()
	{
		Shooter.level = 3;
		spaceScore.totalscore = 30;
		timer.timeLeft = 20;
		TimeAttack();
		GameObject cam = Find("Main Camera");
		Press(KeyCode.Escape);
		Click(80);
		// Restarting from the pause menu is expected to put level, total score and time left back
		// to 1, 0 and 50, and to rebuild the scene, so the camera is a new object.
		Assert.Equal((1, 0, 50f), (Shooter.level, spaceScore.totalscore, timer.timeLeft));
		Assert.NotSame(cam, Find("Main Camera"));

		Shooter.level = 3;
		Press(KeyCode.Escape);
		Click(-70);
		Assert.Equal((1, 0, 50f, 1f), (Shooter.level, spaceScore.totalscore, timer.timeLeft, Time.timeScale));
		Assert.Equal("main menu", Application.loadedLevelName);
	}

	[Fact]
	public void FreePlayNextLevelAdds40SecondsWithTimeRunningAndNoHighScore()
	{
		Load("freeplay", FreePlay);
		spaceScore.cubeScore = 14;
		spaceScore.levelClear = true;
		Engine.Frame();
		Assert.Equal(1f, Time.timeScale);
		Click();
		// Free play adds 40 seconds instead of 60: 50 + 40 = 90.
		Assert.Equal((2, 90f, 14), (Shooter.level, timer.timeLeft, spaceScore.totalscore));
		Assert.Equal(0, PlayerPrefs.GetInt("High Score"));
	}
}

public class CountdownTests : Play
{
	[Fact]
	public void CountdownTurnsOnTimeAttackAndShowsTheTimeLeft()
	{
		TimeAttack();
		GUIText text = Find("Countdown").GetComponent<GUIText>();
		Assert.True(timed.timeAttack);
		Assert.Equal(new Vector3(0, -5, 0), Physics.gravity);
		// One 0.02 s frame has run since the level started at 50 seconds.
		Assert.Equal(" 49.98", text.text);
		Assert.Equal(Color.green, text.font.material.color);
		timer.timeLeft = 20;
		Press(KeyCode.T);
		Assert.Equal(" 49.98", text.text);
	}

	[Fact]
	public void CountdownTurnsYellowThenRedBeepsAndEndsInGameOver()
	{
		TimeAttack();
		GameObject countdown = Find("Countdown");
		GUIText text = countdown.GetComponent<GUIText>();
		timer.timeLeft = 10.01f;
		// 10.01 less a 0.02 s frame leaves 9.99, below 10, and the colour is expected to turn
		// yellow.
		Engine.Frame();
		Assert.Equal(Color.yellow, text.font.material.color);
		timer.timeLeft = 5.01f;
		// A 0.01 s step brings 5.01 to about 5.00, where the colour is expected to turn red and
		// the beep to play at 0.6.
		Engine.Frame(0.01f);
		Assert.Equal(Color.red, text.font.material.color);
		Assert.Equal(0.6f, Played(countdown, "beep"));
		Assert.False(Shooter.isPaused);
		timer.timeLeft = 0.005f;
		// 0.005 less 0.01 goes below zero, which is expected to end the run in GAME OVER and pause
		// the game.
		Engine.Frame(0.01f);
		Assert.Equal(0.6f, Played(countdown, "dead"));
		Assert.Equal("GAME OVER !", text.text);
		Assert.True(Shooter.isPaused);
	}
}
