/*
 * Each call moves the texture's color a frame-scaled fraction toward clear or black, so callers
 * repeat it every frame.
 */
using UnityEngine;

public class FadeInOut : MonoBehaviour {

	public GUITexture blackTexture;
	public float fadeSpeed = 0.5f; 

	public void FadeIn()
	{
		blackTexture.color = Color.Lerp(blackTexture.color, Color.clear, fadeSpeed * Time.deltaTime);
	}

	public void FadeOut()
	{
		blackTexture.color = Color.Lerp(blackTexture.color, Color.black, fadeSpeed * Time.deltaTime);
	}
}
