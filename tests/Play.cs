using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The scripts keep static state, as Unity's do: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a new player, with the scripts' statics as a fresh game has them.</summary>
public abstract class Play
{
	protected Play()
	{
		Engine.Reset();
		Shooter.level = 1;
		Shooter.isPaused = false;
		spaceScore.levelClear = false;
		spaceScore.cubeScore = 0;
		spaceScore.totalscore = 0;
		timer.timeLeft = 50;
		timed.timeAttack = false;
		adtoggle.firststart = true;
		AdmobVNTIS_Interstitial.created = false;
		Cannon.power = 600;
		PCCannon.power = 500;
		Hedef.score = 0;
		enemydestroy.basehealth = 10;
	}

	protected static void TimeAttack() { Load("timeattack", Player.TimeAttack); }

	/// <summary>The free-play level: the time-attack level without its countdown, with the free-play HUD.</summary>
	protected static void FreePlay()
	{
		Player.TimeAttack();
		Object.Destroy(Find("Countdown"));
		GameObject bar = Find("Power bar");
		Object.Destroy(bar.GetComponent<hud>());
		bar.AddComponent<hudfreeplay>();
	}

	/// <summary>A frenzy level: the time-attack level with Shooterfrenzy in Shooter's place.</summary>
	protected static void Frenzy()
	{
		Player.TimeAttack();
		Shooter shooter = Find("Main Camera").GetComponent<Shooter>();
		Shooterfrenzy frenzy = shooter.gameObject.AddComponent<Shooterfrenzy>();
		frenzy.Tower = shooter.Tower;
		frenzy.Cylinder = shooter.Cylinder;
		frenzy.smallTower = shooter.smallTower;
		frenzy.Box = shooter.Box;
		frenzy.Wall = shooter.Wall;
		frenzy.pauseSound = shooter.pauseSound;
		Object.Destroy(shooter);
	}

	protected static void Load(string level, Action build)
	{
		Engine.Level(level, build);
		Engine.Load(level);
		Engine.Frame();
	}

	protected static void Frames(int count, float step = 0.02f)
	{
		for (int i = 0; i < count; i++) Engine.Frame(step);
	}

	protected static void Press(KeyCode key)
	{
		Engine.keysDown.Add(key);
		Engine.Frame();
	}

	/// <summary>A GUI click this many points below the screen's centre, where NEXT LEVEL stands.</summary>
	protected static void Click(float below = 0)
	{
		Engine.click = new Vector2(Screen.width / 2, Screen.height / 2 + below);
		Engine.Frame();
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static int Count(string name) { return Engine.scene.OfType<GameObject>().Count(g => g.name == name); }

	protected static float Played(GameObject go, string clip)
	{
		return go.GetComponent<AudioSource>().played.Single(p => p.clip.name == clip).volume;
	}

	protected static string Log(Action act)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { act(); } finally { Console.SetOut(console); }
		return log.ToString();
	}
}
