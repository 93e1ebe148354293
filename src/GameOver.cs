using UnityEngine;

public class GameOver : MonoBehaviour {
public TextAsset gover;
	
	// Update is called once per frame
	void Update () {
		// Checked every frame; this fires only while basehealth is exactly zero.
		if(enemydestroy.basehealth == 0){
			Instantiate(gover);
		}
	}
}
