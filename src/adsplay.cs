/*
 * On scene start, for devicenum 1 or 2, adds a pending interstitial ad for qualifying modes and
 * shows one once the count reaches one and an ad is ready.
 */
using UnityEngine;

public class adsplay : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (mystatic.devicenum==1 || mystatic.devicenum == 2)
        {
            bool btn = false;
		if (mystatic.currentMode==1) // 自由模式
        {
            btn = true;
        }
        else if (mystatic.currentMode==2)
        {
            // In mode 2 only levels above 3 count toward an ad; level 4 sets btn, level 3 does
            // not.
            if (mystatic.levelnum>3)
            {
                btn = true;
            }
        }    
        else if (mystatic.currentMode == 3)
        {
            btn = true;
            }
            if (btn)
            {
            if (mystatic.noads==0)
            {
                mystatic.adnum++;
            }
            }
		if (mystatic.adnum>=1)
		{
			if (AdsServer.Instance.IsAdsReady(AdsServer.e_ads.ads_Interstitial))
			{
				AdsServer.Instance.StartAds(AdsServer.e_ads.ads_Interstitial);
				// The static counter resets only when an ad actually starts, so a count made while
				// no ad was ready stays pending for a later start.
				mystatic.adnum=0;
			}
			Debug.Log("ads should play");
		}
        }
	}

}
