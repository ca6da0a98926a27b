// Stand-in for the ads layer's Ads object (not the real thing): shows no ads, only logs.
using UnityEngine;

public class Ads
{
    public static Ads ads = new Ads();

    public void showAdMobInterstitialOnly()
    {
        Debug.Log("Ads.showAdMobInterstitialOnly");
    }
}
