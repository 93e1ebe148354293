// The host's side of the UnityEngine stand-in (not Unity API): it keeps the scene, steps frames
// as the Unity player does, loads the levels the host registers and holds the input the host sets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<Object> scene = new List<Object>();
		public static List<(string name, Action build)> levels = new List<(string, Action)>();
		internal static List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static string pendingLevel;
		public static bool quit;

		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static HashSet<string> buttonsDown = new HashSet<string>();
		public static HashSet<string> buttonsHeld = new HashSet<string>();
		public static HashSet<string> buttonsUp = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static List<Touch> touches = new List<Touch>();
		/// <summary>Where the GUI is clicked this frame, in screen points.</summary>
		public static Vector2? click;
		/// <summary>The text the GUI drew in the last frame.</summary>
		public static List<string> drawn = new List<string>();

		/// <summary>Back to a new player: empty scene, no levels, no input, time at 0, prefs cleared.</summary>
		public static void Reset()
		{
			scene.Clear(); levels.Clear(); invokes.Clear(); drawn.Clear();
			pendingLevel = null; quit = false;
			EndFrame();
			buttonsHeld.Clear(); axes.Clear(); touches.Clear();
			Application.loadedLevelName = ""; Application.loadedLevel = 0;
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1;
			Physics.gravity = new Vector3(0, -9.81f, 0);
			Screen.showCursor = true; Screen.orientation = ScreenOrientation.Portrait;
			PlayerPrefs.ints.Clear();
		}

		/// <summary>A level that Application.LoadLevel can load, by name or by the order it was added in.</summary>
		public static void Level(string name, Action build) { levels.Add((name, build)); }

		/// <summary>A prefab: an object kept out of the scene, for Instantiate to clone.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			scene.Remove(go);
			return go;
		}

		/// <summary>Clears the scene and builds the level, when the host registered a builder for it.</summary>
		public static void Load(string name)
		{
			foreach (Object o in scene.ToList()) Object.Destroy(o);
			invokes.Clear();
			int index = levels.FindIndex(l => l.name == name);
			Application.loadedLevelName = name;
			Application.loadedLevel = index;
			if (index >= 0) levels[index].build();
		}

		public static void Hold(string button) { buttonsDown.Add(button); buttonsHeld.Add(button); }
		public static void Release(string button) { buttonsHeld.Remove(button); buttonsUp.Add(button); }

		/// <summary>One frame: Start where due, Update of the enabled, the Invoke calls that fell due, OnGUI of the enabled; then a pending level load.</summary>
		public static void Frame(float step = 0.02f)
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = scene.OfType<GameObject>().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start", null);
			}
			foreach (MonoBehaviour b in behaviours) if (b && b.enabled) Call(b, "Update", null);
			foreach (var due in invokes.Where(i => i.due <= Time.time).ToList()) {
				invokes.Remove(due);
				if (due.behaviour) Call(due.behaviour, due.method, null);
			}
			drawn.Clear();
			foreach (MonoBehaviour b in behaviours) if (b && b.enabled) Call(b, "OnGUI", null);
			EndFrame();
			if (pendingLevel != null) {
				string name = pendingLevel;
				pendingLevel = null;
				Load(name);
			}
		}

		static void EndFrame()
		{
			keysDown.Clear(); buttonsDown.Clear(); buttonsUp.Clear(); click = null;
		}

		internal static void Call(MonoBehaviour b, string method, object value)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try {
				m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
