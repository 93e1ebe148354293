using UnityEngine;

public class adexit : MonoBehaviour {
	
	private AdmobVNTIS x;
	
	void Start(){
		x= (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
		// The banner is hidden at once, but quitting waits three seconds.
		Invoke("Exitgame",3f);
		x.hideBanner();
	}
	
	void Exitgame(){
		AdmobVNTIS_Interstitial.created = true;
		Application.Quit();
	}
}
