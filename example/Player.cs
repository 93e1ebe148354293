// Stand-in for the Unity player: builds the time-attack level in the UnityEngine stand-in, as its
// scene would hold it, and plays it frame by frame from scripted input.
using System;
using System.Linq;
using UnityEngine;

public static class Player
{
	/// <summary>The time-attack level: camera with aim, cannon and zoom; props; HUD; countdown; score zone and cubes.</summary>
	public static void TimeAttack()
	{
		GameObject ads = new GameObject("AdmobVNTISInterstitialObject");
		ads.AddComponent<AdmobVNTIS_Interstitial>();
		ads.AddComponent<adtoggle>();

		GameObject cam = new GameObject("Main Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		Shooter shooter = cam.AddComponent<Shooter>();
		shooter.Tower = Prop("Tower");
		shooter.Cylinder = Prop("Cylinder");
		shooter.smallTower = Prop("smallTower");
		shooter.Box = Prop("Box");
		shooter.Wall = Prop("Wall");
		shooter.pauseSound = Clip("pause");
		shooter.resetSound = Clip("reset");
		Cannon cannon = cam.AddComponent<Cannon>();
		GameObject bullet = Engine.Prefab("Bullet");
		bullet.tag = "Player";
		cannon.bullet = bullet.AddComponent<Rigidbody>();
		cannon.shot = Clip("shot");
		cam.AddComponent<Camzoom>();

		GameObject bar = new GameObject("Power bar");
		bar.AddComponent<Renderer>();
		bar.AddComponent<hud>();

		GameObject countdown = new GameObject("Countdown");
		countdown.AddComponent<GUIText>();
		countdown.AddComponent<AudioSource>();
		timer clock = countdown.AddComponent<timer>();
		clock.beep = Clip("beep");
		clock.dead = Clip("dead");

		new GameObject("Score zone").AddComponent<spaceScore>();
		// Enough cubes for the largest level.
		for (int i = 0; i < 44; i++) {
			GameObject cube = new GameObject("Cube");
			cube.tag = "Cube";
			cube.AddComponent<Rigidbody>();
			cube.AddComponent<Collider>();
		}
	}

	/// <summary>A prop prefab on layer 9, the layer Shooter keeps spawns apart on.</summary>
	public static GameObject Prop(string name)
	{
		GameObject prop = Engine.Prefab(name);
		prop.layer = 9;
		return prop;
	}

	public static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	/// <summary>Drops the next cube into the score zone, as physics would report it.</summary>
	public static void DropCube()
	{
		GameObject cube = Engine.scene.OfType<GameObject>().First(g => g.tag == "Cube");
		GameObject.Find("Score zone").SendMessage("OnTriggerEnter", cube.GetComponent<Collider>());
	}

	static void Show(string step)
	{
		Console.WriteLine("{0}: {1} | countdown:{2}", step, string.Join(" | ", Engine.drawn), GameObject.Find("Countdown").GetComponent<GUIText>().text);
	}

	static void Main()
	{
		Engine.Level("timeattack", TimeAttack);
		Engine.Load("timeattack");
		Engine.Frame();
		Show("start");

		Engine.Hold("Fire1");
		for (int i = 0; i < 50; i++) Engine.Frame();
		Console.WriteLine("charged power: {0:0}", Cannon.power);
		Engine.Release("Fire1");
		Engine.Frame();
		GameObject shot = GameObject.Find("Bullet(Clone)");
		Console.WriteLine("bullet velocity: {0}", shot.GetComponent<Rigidbody>().velocity);
		Show("charged shot");

		while (!spaceScore.levelClear) {
			DropCube();
			Engine.Frame();
		}
		Show("level clear after " + spaceScore.cubeScore + " cubes");

		Engine.click = new Vector2(Screen.width / 2, Screen.height / 2);
		Engine.Frame();
		Engine.Frame();
		Show("NEXT LEVEL");
	}
}
