/*
 * Charges and fires a physics projectile from the Fire1 button. Pressing plays a charge sound,
 * holding raises the static power, and releasing calls Fire. Fire launches the projectile, spins
 * it from Shooter's last aim input and resets power to 500.
 */
using UnityEngine;

public class PCCannon : MonoBehaviour {
	public AudioClip chargesound;
	public AudioClip shot;
	public Rigidbody bullet;
	
	private Vector3 gunpos;
	public static float power = 500;
	private float charge;
	
	public float HorizontalInput;
	public float VerticalInput;
	

	void Start () {
	
	}

	void Update () {

 
        if (Input.GetButtonDown("Fire1"))
        {
            audio.PlayOneShot(chargesound, 0.12f);
            
            
        }
        
        if (Input.GetButton("Fire1"))
        {
          // Adds about 500 per second of holding, so from the 500 start the 2000 cap is reached
          // after roughly three seconds.
          charge = Time.deltaTime * 500;
            power += charge;
            
            if (power >= 2000)
            {
                power = 2000;
            }
        }
        
        if (Input.GetButtonUp("Fire1")){
            
           Fire ();
            
        }

	}

    void Fire()
    {

            Rigidbody instance = Instantiate(bullet,transform.position,transform.rotation) as Rigidbody;
            
            
            Vector3 forward = transform.TransformDirection(0, 0, 1);
            instance.AddForce(forward * power);
            
            var rotatey = Shooter.VerticalInput * -5000;
            var rotatex = Shooter.HorizontalInput * -3000;
            
            instance.AddRelativeTorque(Vector3.right * rotatey);
            instance.AddRelativeTorque(Vector3.up * rotatex);
            
            
			// Volume scales with charge, e.g. power 1000 gives 0.5; shots above 520 first cut off
			// the charge sound that may still be playing.
			var volume = power / 2000;
            if (power > 520)
            {
                audio.Stop();
            }
			audio.PlayOneShot(shot,volume);
			Debug.Log (volume);
            power = 500;
            charge = 0;
            
			
			


    }
}
