using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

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
		Cannon.power = 600;
		PCCannon.power = 500;
		Hedef.score = 0;
		enemydestroy.basehealth = 10;
	}

	protected static void TimeAttack()
	{
		Engine.Level("timeattack", Player.TimeAttack);
		Engine.Load("timeattack");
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

	protected static void Click(float x, float y)
	{
		Engine.click = new Vector2(x, y);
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
