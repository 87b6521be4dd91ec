/*
 * Sets the two AdMob unit IDs on the shared AdsManager and initializes it in Awake, then offers
 * public methods that show a Unity ad or an AdMob interstitial.
 */
using UnityEngine;

public class adsShow : MonoBehaviour {
	
	void Awake()
	{
		var admob = AdsManager.SharedObject();
		admob.admobBannerID = "ca-app-pub-0000000000000000/0000000000";
		admob.admobIntertitialID = "ca-app-pub-0000000000000000/1111111111";
		
		admob.Initialize();
	}

    void Start()
    {

    }

    void Update()
    {

    }

    public void callUnityAds()
    {

        AdsManager.SharedObject().ShowUnityADS();
    }

    public void AdmobInterstital()
    {

        AdsManager.SharedObject().ShowAdmobInterstitial();
    }
}
