// Stand-in for the AdmobVNTIS interstitial ad plugin: no ad service, each call logs what the ad would do.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour {

	public static bool created;

	public void showInterstitial() { Debug.Log("AdmobVNTIS_Interstitial: interstitial shown"); }
}
