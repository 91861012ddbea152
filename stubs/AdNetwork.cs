// Stand-in for the mobile ad network that AdManager shows its banner and interstitials through. It
// prints what it is asked; nothing is fetched or shown.
using UnityEngine;

public static class AdNetwork
{
    public static void ShowBanner(string unitId, AdManager.AdMobBanner type, AdManager.AdMobLocation location)
    {
        Debug.Log("ads: banner " + unitId + " " + type + " at " + location);
    }

    public static void HideBanner()
    {
        Debug.Log("ads: banner hidden");
    }

    public static void ShowInterstitial(string unitId)
    {
        Debug.Log("ads: interstitial " + unitId);
    }
}
