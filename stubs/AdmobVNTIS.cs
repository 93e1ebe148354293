// Stand-in for the AdmobVNTIS banner ad plugin: no ad service, each call logs what the ad would do.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour {

	public void hideBanner() { Debug.Log("AdmobVNTIS: banner hidden"); }
}
