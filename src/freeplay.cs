/*
 * When clicked, this menu button plays a sound, pushes itself backward and loads the freeplay
 * scene with time attack off.
 */
using UnityEngine;

public class freeplay : MonoBehaviour {
	public static bool noinput = false;
	//Sounds
	public AudioClip menusel;
	public AudioClip menu;

	// Use this for initialization
	void Start () {
		noinput = false;
		Time.timeScale = 1;
		Shooter.isPaused = false;
		audio.PlayOneShot(menu);
	}
	
	void OnMouseUp(){
		if(!noinput){
			audio.PlayOneShot(menusel,0.3F);
			rigidbody.AddRelativeForce(new Vector3(0,0,-1)*100);
			// Blocks repeated clicks during the 0.8-second delay before loading.
			noinput = true;
			Invoke("LoadFreeplay",0.8f);
		}
	}

	void LoadFreeplay(){
		timed.timeAttack = false;
		Application.LoadLevel("freeplay");
	}
}
