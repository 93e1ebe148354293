/*
 * Counts collisions with Player-tagged objects in penalty and logs the count on every collision.
 */
using UnityEngine;

public class Ceza : MonoBehaviour {
	
	public int penalty;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnCollisionEnter (Collision col) {
	
		
			if (col.gameObject.tag == "Player")
			{
			penalty+=1;
	
			}
			
						Debug.Log(penalty);
			
	}
}
