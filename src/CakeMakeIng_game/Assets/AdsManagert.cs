using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;
public class AdsManagert : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Requests the bottom-centre banner once, when this component first starts.
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void ShowRewardedAds()
    {
        DorbeVan.ShowUnityAd();
    }
    /// <summary>
    /// Makes the same call as ShowRewardedAds.
    /// </summary>
    public void unityAdsButtonclick()
    {
        DorbeVan.ShowUnityAd();
    }

    public void interstititalbuttonclick()
    {
        DorbeVan.ShowInterstitial();
    }

}
