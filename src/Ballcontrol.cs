/*
 * Moves a rigidbody ball from input each frame. Holding Fire1 charges jumpforce from 200 up to
 * 500, and releasing it makes the ball jump. The axes push it sideways and backward. Both the jump
 * and the push happen only while height is below 1.29. Escape quits, and releasing Fire2 reloads
 * the level.
 */
using UnityEngine;



public class Ballcontrol : MonoBehaviour {
	
	public float turnpower = 600f;
	public float boost = 1000f;
	public float jumpforce = 200;
	public float charge;
	public static float zpos;
	private float height;
	

	// Use this for initialization
	void Start () {
		Screen.showCursor = false;
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape))
		Application.Quit();
			
	height = transform.position.y;
	
	// Each charge starts again from the base jump force.
	if (Input.GetButtonDown("Fire1"))
	{
			   // The per-frame increment is fixed at the press: at 60 fps it is about 8.3, so the
			   // cap of 500 is reached after about 36 held frames.
			   charge = Time.deltaTime*500;
			   jumpforce = 200f;
	}
		
	if (Input.GetButton("Fire1"))
	{
	jumpforce += charge;
	   if (jumpforce > 500f)
		jumpforce = 500f;
	}
	
	if (Input.GetButtonUp("Fire2"))
		Application.LoadLevel(Application.loadedLevelName);
		
	
	float sideways = Input.GetAxis("Horizontal") * Time.deltaTime * turnpower;
	float forward = Input.GetAxis("Vertical") * Time.deltaTime * boost;
	
	zpos = transform.position.z;
	
	
	if (height < 1.29f)

	if (Input.GetButtonUp("Fire1"))
			rigidbody.AddForce(Vector3.up * jumpforce);


	
	if (height < 1.29f)
	{
	rigidbody.AddForce(Vector3.right * sideways);
	rigidbody.AddForce(Vector3.back * forward);
	height = transform.position.y;
		}
	
	
	}


}
