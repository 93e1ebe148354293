/*
 * Ping-pongs the light's color from colorStart toward colorEnd. With duration 1, t spans only 0 to
 * 0.5, so the color stops at the midpoint.
 */
using UnityEngine;

public class Colorphase : MonoBehaviour {
	
	
	public Color colorStart = Color.green;
	public Color colorEnd = Color.red;
	public float duration = 1f;
	
	
	// Update is called once per frame
	void Update () {
	
	float t = Mathf.PingPong(Time.time, duration) / 2f;
	light.color = Color.Lerp(colorStart, colorEnd, t);
	
	}
}
