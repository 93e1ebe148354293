using UnityEngine;

/// <summary>
/// Neither Start nor Update does anything.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
