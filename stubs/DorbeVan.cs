// Stand-in for the ad plug-in DorbeVan: ads are not rebuilt; each call writes one Debug.Log line
// saying what it would show.
using UnityEngine;

public static class DorbeVan
{
    public enum TeldetixAdPostion
    {
        BELOW_CENTER,
        BannerTop,
        Bottom,
        BottomCenter,
        MIDDLEBOTTOM,
        TOPCENTER,
        bottom,
        top
    }

    public static void ShowAddBanner(TeldetixAdPostion position)
    {
        Debug.Log("Ad: banner at " + position);
    }

    public static void ShowUnityAd()
    {
        Debug.Log("Ad: Unity ad");
    }

    public static void ShowInterstitial()
    {
        Debug.Log("Ad: interstitial");
    }
}
