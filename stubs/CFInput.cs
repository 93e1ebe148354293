// Stand-in for the CFInput touch-control input plugin: hands each call on to Unity's Input.
using UnityEngine;

public static class CFInput {

	public static float GetAxis(string axisName) { return Input.GetAxis(axisName); }
	public static bool GetButton(string buttonName) { return Input.GetButton(buttonName); }
	public static bool GetButtonUp(string buttonName) { return Input.GetButtonUp(buttonName); }
	public static bool GetKeyDown(KeyCode key) { return Input.GetKeyDown(key); }
}
