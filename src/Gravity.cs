/*
 * Toggles world gravity between zero and a downward pull each time Fire2 is released while
 * unpaused, playing a matching sound; outside time attack, play starts weightless.
 */
using UnityEngine;

public class Gravity : MonoBehaviour {

	/// <summary>
	/// Tracks which gravity this script last set.
	/// </summary>
	private bool earthgrav;
	public AudioClip maglev;
	public AudioClip powerdown;

	// Use this for initialization
	void Start () {
		if(!timed.timeAttack){
			Physics.gravity = new Vector3 (0,0,0);
			earthgrav = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!Shooter.isPaused){
			if (CFInput.GetButtonUp("Fire2")) {
				if(earthgrav){
					Physics.gravity = new Vector3 (0,0,0);
					earthgrav = false;
					audio.PlayOneShot(powerdown, 0.1F);
				} else {
					Physics.gravity = new Vector3 (0,-5,0);
					earthgrav = true;
					audio.PlayOneShot(maglev, 0.1F);
				}
			}
		}
	}
}
