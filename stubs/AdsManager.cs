// A stand-in of the ads plugin: it shows no ads and touches no network, it only prints each request.
using UnityEngine;

public class AdsManager
{
	static AdsManager shared;

	public string admobBannerID;
	public string admobIntertitialID;

	public static AdsManager SharedObject()
	{
		if (shared == null)
			shared = new AdsManager();
		return shared;
	}

	public void Initialize() { Debug.Log("ads: initialize banner " + admobBannerID + ", interstitial " + admobIntertitialID); }
	public void ShowBanner() { Debug.Log("ads: show banner"); }
	public void HideBanner() { Debug.Log("ads: hide banner"); }
	public void ShowAdmobInterstitial() { Debug.Log("ads: show interstitial"); }
	public void ShowUnityADS() { Debug.Log("ads: show video ad"); }
}
