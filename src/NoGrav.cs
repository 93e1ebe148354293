/*
 * Turns gravity off for rigidbodies while their colliders are inside this trigger and turns it
 * back on when they leave.
 */
using UnityEngine;

public class NoGrav : MonoBehaviour {
	
	void OnTriggerEnter (Collider other) {
	if(other.attachedRigidbody)
	{
		other.attachedRigidbody.useGravity = false;
	}
	}
	
	void OnTriggerExit (Collider other) {
	if(other.attachedRigidbody)
	{
	other.attachedRigidbody.useGravity = true;
	}
	}
}
