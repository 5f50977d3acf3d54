using UnityEngine;

public class adsShow : MonoBehaviour {
    // Use this for initialization
    
	void Awake () {
	
	}
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}                                                                                                             
	public void callUnityAds(){

		// Both methods forward to the AdsManager singleton, so they can be wired to UI buttons.
		AdsManager.SharedObject ().ShowUnityADS();
	}
	
	public void AdmobInterstital(){
		AdsManager.SharedObject ().ShowAdmobInterstitial();
	}
}
