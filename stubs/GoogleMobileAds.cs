// Stand-in for the Google Mobile Ads namespace GoogleMobileAds.Api, which a script names and uses
// nothing of; ads are not rebuilt.
namespace GoogleMobileAds.Api
{
    static class Empty
    {
    }
}
