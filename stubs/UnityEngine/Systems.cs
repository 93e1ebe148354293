// Stand-in for Unity 4's static services (UnityEngine): input, time, screen, levels, physics
// queries, immediate-mode GUI, player prefs and the log. The host sets what they read through Engine.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape, R, T }

	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
		public static bool GetButtonDown(string buttonName) { return Engine.buttonsDown.Contains(buttonName); }
		public static bool GetButton(string buttonName) { return Engine.buttonsHeld.Contains(buttonName); }
		public static bool GetButtonUp(string buttonName) { return Engine.buttonsUp.Contains(buttonName); }
		public static float GetAxis(string axisName) { return Engine.axes.TryGetValue(axisName, out float v) ? v : 0f; }
		public static int touchCount { get { return Engine.touches.Count; } }
		public static Touch GetTouch(int index) { return Engine.touches[index]; }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static bool showCursor = true;
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static int loadedLevel;

		/// <summary>As Unity: the level is loaded at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void LoadLevel(int index) { Engine.pendingLevel = Engine.levels[index].name; }
		public static void Quit() { Engine.quit = true; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		/// <summary>True when an object in the scene on a layer of the mask lies within the radius of the point.</summary>
		public static bool CheckSphere(Vector3 position, float radius, int layerMask)
		{
			return Engine.scene.OfType<GameObject>().Any(g => (layerMask & (1 << g.layer)) != 0
				&& (g.transform.position - position).magnitude <= radius);
		}
	}

	/// <summary>Records the text each control draws this frame; a button is pressed when the host's click lies in it.</summary>
	public static class GUI
	{
		public static GUISkin skin;

		public static void Label(Rect position, string text) { Engine.drawn.Add(text); }
		public static void Box(Rect position, string text) { Engine.drawn.Add(text); }

		public static bool Button(Rect position, string text)
		{
			Engine.drawn.Add(text);
			return Engine.click.HasValue && position.Contains(Engine.click.Value);
		}
	}

	/// <summary>Kept for the run only.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}
}
