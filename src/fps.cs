/*
 * Fires a fixed-strength projectile each time CFInput reports Fire1 released, with no charging.
 */
using UnityEngine;

public class fps : MonoBehaviour {
	
	 public AudioClip chargesound;
	 public AudioClip shot;
	
	 public Rigidbody bullet;
	 private Vector3 gunpos;
	 
	 public static float power = 6000;
	 public float HorizontalInput;
	 public float VerticalInput;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			
		
			           
        
		
		if (CFInput.GetButtonUp("Fire1")){
            
           
            
           Fire ();
            
        }

	}

    void Fire()
    {
            Rigidbody instance = Instantiate(bullet,transform.position,transform.rotation) as Rigidbody;
            
            
            // The 0.01 y component tilts the shot slightly upward in local space; power is reset
            // to 6000 after every shot, so any outside change lasts one shot.
            Vector3 forward = transform.TransformDirection(0, 0.01f, 1);
            instance.AddForce(forward * power);
            
			audio.PlayOneShot(shot,0.1f);
			
            power = 6000;
			


    }
}
