/*
 * Drives single props and menu scripts, mostly without loading a level: each test builds a bare
 * GameObject, adds the script and the components it reads, then pushes frames, input or messages
 * through Engine and checks statics, physics values and played clips. Play's constructor resets
 * the shared statics before each test, so Hedef.score starts at 0 and enemydestroy.basehealth at
 * 10 here. Collisions and triggers are delivered with SendMessage rather than simulated, so only
 * the handlers' own logic runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PropTests : Play
{
	[Fact]
	public void FreePlayButtonPushesOnceAndLoadsFreePlay()
	{
		// Starts paused with time stopped, so the first frame's assertion can show the menu
		// undoing both.
		Shooter.isPaused = true;
		Time.timeScale = 0;
		// Set here so the last assertion can show that loading free play clears the time-attack
		// flag.
		timed.timeAttack = true;
		GameObject button = new GameObject("Free play");
		button.AddComponent<AudioSource>();
		button.AddComponent<Rigidbody>();
		freeplay menu = button.AddComponent<freeplay>();
		menu.menu = Player.Clip("menu");
		menu.menusel = Player.Clip("menusel");
		// The first frame runs the script's start-up: pause off, timeScale back to 1 and the menu
		// clip at full volume.
		Engine.Frame();
		Assert.Equal((false, 1f), (Shooter.isPaused, Time.timeScale));
		Assert.Equal(1f, Played(button, "menu"));
		// Two releases in a row; Played uses Single, so the test fails unless menusel played
		// exactly once, and the push leaves z velocity at -100.
		button.SendMessage("OnMouseUp");
		button.SendMessage("OnMouseUp");
		Assert.Equal(0.3f, Played(button, "menusel"));
		Assert.Equal(-100f, button.GetComponent<Rigidbody>().velocity.z);
		// At 0.02 s a frame, 38 frames (0.76 s) load nothing and 41 frames (0.82 s) have loaded
		// freeplay, so the load falls between the two.
		Frames(38);
		Assert.Equal("", Application.loadedLevelName);
		Frames(3);
		Assert.Equal("freeplay", Application.loadedLevelName);
		Assert.False(timed.timeAttack);
	}

	[Fact]
	public void Fire2TogglesGravityUnlessPaused()
	{
		GameObject g = new GameObject("Gravity");
		g.AddComponent<AudioSource>();
		Gravity gravity = g.AddComponent<Gravity>();
		gravity.maglev = Player.Clip("maglev");
		gravity.powerdown = Player.Clip("powerdown");
		// After start-up gravity is zero; each Release then makes Fire2 read as released for the
		// next frame only, and the first one switches gravity to (0, -5, 0).
		Engine.Frame();
		Assert.Equal(new Vector3(0, 0, 0), Physics.gravity);
		Engine.Release("Fire2");
		Engine.Frame();
		Assert.Equal(new Vector3(0, -5, 0), Physics.gravity);
		// While paused the release is ignored and gravity stays at -5.
		Shooter.isPaused = true;
		Engine.Release("Fire2");
		Engine.Frame();
		Assert.Equal(new Vector3(0, -5, 0), Physics.gravity);
		Shooter.isPaused = false;
		Engine.Release("Fire2");
		Engine.Frame();
		Assert.Equal(new Vector3(0, 0, 0), Physics.gravity);
		// Two toggles play two clips, maglev first; the paused release added none.
		Assert.Equal(new[] { "maglev", "powerdown" }, g.GetComponent<AudioSource>().played.Select(p => p.clip.name));
	}

	[Fact]
	public void ZeroGZoneTakesGravityOffInsideAndGivesItBackOutside()
	{
		GameObject zone = new GameObject("Zone");
		zone.AddComponent<NoGrav>();
		GameObject box = new GameObject("Box");
		Rigidbody body = box.AddComponent<Rigidbody>();
		Collider collider = box.AddComponent<Collider>();
		// The zone clears useGravity on the entering body's Rigidbody and sets it again when that
		// body leaves.
		zone.SendMessage("OnTriggerEnter", collider);
		Assert.False(body.useGravity);
		zone.SendMessage("OnTriggerExit", collider);
		Assert.True(body.useGravity);
	}

	[Fact]
	public void PinchZoomsTheFieldOfViewWithinItsBoundsOrTheOrthographicSize()
	{
		GameObject cam = new GameObject("Camera");
		Camera camera = cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<Camzoom>();
		// Two touches 100 px apart, the second having moved 10 px outward this frame, so the pinch
		// grows from 90 to 100.
		Engine.touches.Add(new Touch());
		Engine.touches.Add(new Touch { position = new Vector2(100, 0), deltaPosition = new Vector2(10, 0) });
		Engine.Frame();
		// One frame of this pinch stops the audio source and leaves the field of view at 55; two
		// more frames with the same touches leave it at 50.
		Assert.True(cam.GetComponent<AudioSource>().stopped);
		Assert.Equal(55f, camera.fieldOfView);
		Frames(2);
		Assert.Equal(50f, camera.fieldOfView);
		// In orthographic mode the same pinch changes orthographicSize instead, taking it from 3
		// to 0.1 in one frame.
		camera.isOrthoGraphic = true;
		camera.orthographicSize = 3;
		Engine.Frame();
		Assert.Equal(0.1f, camera.orthographicSize);
	}

	[Fact]
	public void DesktopAimTurnsAt40AndKeysResetOrQuit()
	{
		// Both axes at 1 over one 0.5 s frame turn the camera 20 degrees each way, x to 340 (that
		// is -20) and y to 20, which is 40 a second.
		Engine.axes["Horizontal"] = 1;
		Engine.axes["Vertical"] = 1;
		Engine.Level("desktop", () => new GameObject("Camera").AddComponent<pcshooter>());
		Engine.Load("desktop");
		Engine.Frame(0.5f);
		Transform cam = Find("Camera").transform;
		Assert.Equal((ScreenOrientation.LandscapeLeft, false), (Screen.orientation, Screen.showCursor));
		Assert.Equal(340f, cam.eulerAngles.x, 3);
		Assert.Equal(20f, cam.eulerAngles.y, 3);
		// R zeroes the score and reloads, so the Camera found afterwards has a new transform;
		// Escape then quits.
		Hedef.score = 30;
		Press(KeyCode.R);
		Assert.Equal(0, Hedef.score);
		Assert.NotSame(cam, Find("Camera").transform);
		Press(KeyCode.Escape);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TargetScoresPlayerHitsAndAnswersItsAnimationEvents()
	{
		GameObject target = new GameObject("Target");
		target.AddComponent<AudioSource>();
		target.AddComponent<Renderer>();
		target.AddComponent<Hedef>().ping = Player.Clip("ping");
		// An untagged collider scores nothing; one tagged Player adds 10 and plays ping at full
		// volume.
		target.SendMessage("OnCollisionEnter", new Collision(new GameObject("Rock")));
		Assert.Equal(0, Hedef.score);
		target.SendMessage("OnCollisionEnter", new Collision(new GameObject("Ball") { tag = "Player" }));
		Assert.Equal(10, Hedef.score);
		Assert.Equal(1f, Played(target, "ping"));
		// Yoket and Destroytarget are sent by name: the first hides the renderer, the second
		// removes the object from the scene.
		target.SendMessage("Yoket");
		Assert.False(target.GetComponent<Renderer>().enabled);
		target.SendMessage("Destroytarget");
		Assert.Null(Find("Target"));
	}

	[Fact]
	public void EachPlayerHitAddsToThisPenaltyOnly()
	{
		// The count is kept per instance: two Player hits give this post 2, the untagged rock adds
		// nothing, and the other post stays at 0.
		Ceza post = new GameObject("Post").AddComponent<Ceza>();
		Ceza other = new GameObject("Other post").AddComponent<Ceza>();
		Collision hit = new Collision(new GameObject("Ball") { tag = "Player" });
		post.gameObject.SendMessage("OnCollisionEnter", hit);
		post.gameObject.SendMessage("OnCollisionEnter", hit);
		post.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Rock")));
		Assert.Equal((2, 0), (post.penalty, other.penalty));
	}

	[Fact]
	public void BallChargesItsJumpTo500AndJumpsAndSteersOnlyNearTheGround()
	{
		GameObject ball = new GameObject("Ball");
		Rigidbody body = ball.AddComponent<Rigidbody>();
		Ballcontrol control = ball.AddComponent<Ballcontrol>();
		// Fifty held frames charge jumpforce, which the test expects to stop at 500.
		Engine.Hold("Fire1");
		Frames(50);
		Assert.Equal(500f, control.jumpforce);
		// Released at height 2 the ball neither jumps nor steers; at height 1 it gets y velocity
		// 500 and x velocity 12 from the Horizontal axis.
		ball.transform.position = new Vector3(0, 2, 0);
		Engine.axes["Horizontal"] = 1;
		Engine.Release("Fire1");
		Engine.Frame();
		Assert.Equal(new Vector3(0, 0, 0), body.velocity);
		ball.transform.position = new Vector3(0, 1, 0);
		Engine.Release("Fire1");
		Engine.Frame();
		Assert.Equal(500f, body.velocity.y);
		Assert.Equal(12f, body.velocity.x, 3);
		Engine.Hold("Fire1");
		Frames(5);
		Engine.Release("Fire1");
		Engine.Frame();
		Assert.Equal(750f, body.velocity.y);
		// Escape quits, and releasing Fire2 destroys the ball.
		Press(KeyCode.Escape);
		Assert.True(Engine.quit);
		Engine.Release("Fire2");
		Engine.Frame();
		Assert.Null(Find("Ball"));
	}

	[Fact]
	public void LightColourSwingsHalfwayFromStartToEnd()
	{
		Light light = new GameObject("Light").AddComponent<Light>();
		light.gameObject.AddComponent<Colorphase>();
		// One 1.5 s frame leaves the colour at (0.25, 0.75, 0), halfway between start and end.
		Engine.Frame(1.5f);
		Assert.Equal(new Color(0.25f, 0.75f, 0), light.color);
	}

	[Fact]
	public void FadeMovesTheTextureTowardClearOrBlackEachCall()
	{
		GUITexture black = new GameObject("Black").AddComponent<GUITexture>();
		FadeInOut fade = black.gameObject.AddComponent<FadeInOut>();
		fade.blackTexture = black;
		black.color = new Color(1, 1, 1, 1);
		// The 0.2 s frame sets the delta time the two direct calls use. The numbers match a 10%
		// step toward Color.clear and then toward Color.black: every channel goes from 1 to 0.9,
		// then red from 0.9 to 0.81 and alpha from 0.9 to 0.91.
		Engine.Frame(0.2f);
		fade.FadeIn();
		Assert.Equal(0.9f, black.color.a, 4);
		fade.FadeOut();
		Assert.Equal(0.81f, black.color.r, 4);
		Assert.Equal(0.91f, black.color.a, 4);
	}

	[Fact]
	public void EnemiesReachingTheBaseUseUpItsHealthAndEndTheGame()
	{
		GameObject home = new GameObject("Base");
		home.AddComponent<enemydestroy>();
		new GameObject("Game over").AddComponent<GameOver>().gover = new TextAsset { name = "gover" };
		// The Player-tagged ball costs no health; nine enemies take it from 10 to 1 and are
		// removed, and no game-over asset exists yet.
		home.SendMessage("OnCollisionEnter", new Collision(new GameObject("Ball") { tag = "Player" }));
		for (int i = 0; i < 9; i++) home.SendMessage("OnCollisionEnter", new Collision(new GameObject("Enemy") { tag = "Enemy" }));
		Engine.Frame();
		Assert.Equal((1, 0), (enemydestroy.basehealth, Count("Enemy")));
		Assert.Empty(Engine.scene.OfType<TextAsset>());
		// Two more hits take health to 0 or below, and within three frames a clone of the gover
		// asset is in the scene.
		home.SendMessage("OnCollisionEnter", new Collision(new GameObject("Enemy") { tag = "Enemy" }));
		home.SendMessage("OnCollisionEnter", new Collision(new GameObject("Enemy") { tag = "Enemy" }));
		Frames(3);
		Assert.Equal("gover(Clone)", Engine.scene.OfType<TextAsset>().Single().name);
	}

	[Fact]
	public void InterstitialShowsOnEveryLevelStartButTheFirst()
	{
		// Log captures console output; the first start, with adtoggle.firststart true as Play sets
		// it, prints no interstitial, and loading the level again prints one within two frames.
		Assert.DoesNotContain("interstitial shown", Log(TimeAttack));
		Application.LoadLevel("timeattack");
		Assert.Contains("interstitial shown", Log(() => Frames(2)));
	}

	[Fact]
	public void ExitHidesTheBannerAtOnceAndQuitsThreeSecondsLater()
	{
		new GameObject("AdmobVNTISObject").AddComponent<AdmobVNTIS>();
		new GameObject("Exit").AddComponent<adexit>();
		// The banner hide is logged on the first frame; by 141 frames (2.82 s) neither quit nor
		// interstitial has happened, and by 161 (3.22 s) both have.
		Assert.Contains("banner hidden", Log(() => Engine.Frame()));
		Frames(140);
		Assert.False(Engine.quit || AdmobVNTIS_Interstitial.created);
		Frames(20);
		Assert.True(Engine.quit && AdmobVNTIS_Interstitial.created);
	}
}
