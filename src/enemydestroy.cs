using UnityEngine;

/// <summary>
/// On the base: each enemy that reaches it is destroyed and costs one of the base's health.
/// </summary>
public class enemydestroy : MonoBehaviour {
	
	public static int basehealth = 10;
	
	void OnCollisionEnter (Collision col) {
	
		if (col.gameObject.tag == "Enemy")
		{
			Destroy(col.gameObject);
			basehealth -= 1;
		}
	}
}
