/*
 * Hides the banner ad at start, then after three seconds flags the interstitial as created and
 * quits.
 */
using UnityEngine;

public class adexit : MonoBehaviour {
	
	private AdmobVNTIS banner;
	
	void Start(){
		banner= (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
		Invoke("Exitgame",3f);
		banner.hideBanner();
	}
	
	void Exitgame(){
		AdmobVNTIS_Interstitial.created = true;
		Application.Quit();
	}
}
