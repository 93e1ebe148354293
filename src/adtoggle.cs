/*
 * Shows an interstitial ad on scene start once a Shooter or Shooterfrenzy has started and cleared
 * the static firststart.
 */
using UnityEngine;


public class adtoggle : MonoBehaviour {

AdmobVNTIS_Interstitial interstitial;
public static bool firststart = true;

	// Use this for initialization
	void Start () {

    interstitial = (AdmobVNTIS_Interstitial) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
	
	if (firststart == false)
	{
			interstitial.showInterstitial();
	}
	
	
	}
	
}
