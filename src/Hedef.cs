/*
 * Adds bonus to a static score shared by every target and plays a ping whenever a Player-tagged
 * object collides. Two further methods destroy or hide the object.
 */
using UnityEngine;

	

public class Hedef : MonoBehaviour {
	
	public static int score = 0;
	public int bonus = 10;
	public int highscore;
	public AudioClip ping;
	
	public Animation kucul;
	
	void OnCollisionEnter (Collision col) {
	
		
			if (col.gameObject.tag == "Player")
			{
			score+= bonus;
			audio.PlayOneShot(ping);

			Debug.Log(score);
			

		
			}
			
			
	}
	
	void Destroytarget()
	{
	 Destroy(gameObject);
	}
	
	void Yoket()
	{
		renderer.enabled = false;
	}
	
	}
