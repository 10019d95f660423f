/*
 * Prepares interstitial ads at scene start and, when mystatic.devicenum is 1, also registers the
 * single no-ads product with PaymentManager; devicenum 2 only prepares ads.
 */
using UnityEngine;
using System.Collections.Generic;

public class adsAndPay : MonoBehaviour
{
    private List<string> prdu = new List<string>();

    // Use this for initialization
    void Start()
    {
        if (mystatic.devicenum == 1)
        {
            readyAds();
            prdu.Add("com.cyrivex.wanhua.noad");
            PaymentManager.Instance.initProducts(prdu);
        }
        else if (mystatic.devicenum == 2)
        {
            readyAds();
        }
    }

    void readyAds()
    {
        // Ads are initialised only while mystatic.noads is 0, so a player with noads set skips ad
        // loading entirely.
        if (mystatic.noads == 0)
        {
            AdsServer.Instance.InitAds(AdsServer.e_ads.ads_Interstitial);
        }
    }
}
