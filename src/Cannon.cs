using UnityEngine;

public class Cannon : MonoBehaviour {
	
	public Rigidbody bullet;
	private Vector3 gunpos;
	public AudioClip chargesound;
	public AudioClip shot;
	private float charge;
	
	/// <summary>
	/// Static, so all cannons share one power value; its first value is drawn in Start.
	/// </summary>
	public static float power; 
	public float AimHorizontal;
	public float AimVertical;
	
	// Use this for initialization
	void Start () {
		power = Random.Range(500f, 700f);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Shooter.isPaused || spaceScore.levelClear)
		return;
	
		
		// A two-finger pinch is used for zoom, so it neither charges nor fires.
		if (Input.touchCount<2) {
			
		if (CFInput.GetButton("Fire1")) {
			charge = Time.deltaTime*500; 
			power += charge;
			// Adds 500 per second held, stopping at 2000.
			if (power >=2000f)
			power = 2000f;
			
				}
			
		if (CFInput.GetButtonUp("Fire1")) {
			
			Fire();
			}
		}
	}
	
	void Fire()
		{

			Rigidbody bulletobj = Instantiate (bullet, transform.position, transform.rotation) as Rigidbody;
			Vector3 gunForward = transform.TransformDirection (0,0,1);
			bulletobj.AddForce (gunForward * power);
			
			// Random spin of up to ±2500 on each axis.
			float t_rx = Random.Range (-5f,5f) *500f;
			float t_ry = Random.Range (-5f,5f) *500f;
			
			bulletobj.AddRelativeTorque (Vector3.right*t_rx);
			bulletobj.AddRelativeTorque (Vector3.up*t_ry);
			
			// Shot volume scales with power, so 1000 plays at 0.5.
			float volume = power/2000f;
			
			audio.PlayOneShot(shot, volume);
			Debug.Log(volume);
			
			
			// A new random starting power is set for the next shot.
			power = Random.Range(500f, 750f); 
			charge = 0;
			
		}
}
