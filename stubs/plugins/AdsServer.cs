// Stand-in for the ads plug-in (AdsServer): no ad network here. InitAds readies an ad type,
// IsAdsReady tells whether it is ready, and StartAds says that it showed one.
using System;
using System.Collections.Generic;

public class AdsServer
{
    public enum e_ads { ads_Interstitial }

    public static AdsServer Instance = new AdsServer();
    List<e_ads> ready = new List<e_ads>();

    public void InitAds(e_ads type) { ready.Add(type); }
    public bool IsAdsReady(e_ads type) { return ready.Contains(type); }
    public void StartAds(e_ads type) { Console.WriteLine("(ad shown: " + type + ")"); }
}
