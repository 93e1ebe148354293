using UnityEngine;

public class GameOver : MonoBehaviour {
public TextAsset gover;
	
	// Update is called once per frame
	void Update () {
		// Checked every frame until basehealth is used up; then the game-over item is made once.
		if(enemydestroy.basehealth <= 0){
			Instantiate(gover);
			enabled = false;
		}
	}
}
