/*
 * Turns the object from Unity's keyboard axes each frame. Escape quits, and R zeroes Hedef.score
 * and reloads the scene.
 */
using UnityEngine;

public class pcshooter : MonoBehaviour {
	
	
		private float turnSpeed = 40f;
		public static float HorizontalInput;
		public static float VerticalInput;

	// Use this for initialization
	void Start () {
	
	
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.showCursor = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	      if (Input.GetKeyDown(KeyCode.Escape))
	      {
	          Application.Quit();
	      }

		  if (Input.GetKeyDown(KeyCode.R))
	      {
	          Hedef.score = 0;
			  Application.LoadLevel(Application.loadedLevelName);
	      }
	

		 HorizontalInput = Input.GetAxis("Horizontal") * Time.deltaTime * turnSpeed;     
		 VerticalInput = Input.GetAxis("Vertical") * Time.deltaTime * turnSpeed;
		
		// Pitch is negated so a positive vertical axis looks up; roll is then cleared to keep the
		// horizon level.
		transform.Rotate(-VerticalInput,HorizontalInput,0);

		transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,0);
		

	}
}
