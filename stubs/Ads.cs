// Stands in for the ads service (AdsManager) and the Heyzap ads SDK: nothing is shown, each
// request is written to the engine's log.
using UnityEngine;

public class AdsManager
{
	static AdsManager shared;

	public static AdsManager SharedObject()
	{
		if (shared == null) shared = new AdsManager();
		return shared;
	}

	public void ShowBanner() { Engine.Log("ads: banner shown"); }

	public void HideBanner() { Engine.Log("ads: banner hidden"); }

	public void ShowAdmobInterstitial() { Engine.Log("ads: interstitial shown"); }

	public void HideAdmobInterstitial() { Engine.Log("ads: interstitial hidden"); }

	public void ShowUnityADS() { Engine.Log("ads: video shown"); }
}

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		public static void show() { Engine.Log("ads: Heyzap interstitial shown"); }
	}
}
