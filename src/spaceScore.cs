using UnityEngine;

/// <summary>
/// The level's score zone: each cube that falls in scores one and is removed; at the level's cube
/// count the level is clear.
/// </summary>
public class spaceScore : MonoBehaviour {
	
	public static bool levelClear;
	public static int cubeScore;
	public static int totalscore;
	
	void OnTriggerEnter (Collider other) {
	
		if (other.gameObject.tag == "Cube")
		{
			cubeScore += 1;
			Destroy(other.gameObject);
			
			// A frenzy level counts to its own cube count.
			int cubeCount = FindObjectOfType(typeof(Shooterfrenzy)) ? Shooterfrenzy.CubeCount : Shooter.CubeCount;
			if (cubeScore >= cubeCount)
			levelClear = true;
		}
	}
}
