// Stand-in for the Google Mobile Ads plugin's AdRequest, AdSize and CustomNativeTemplateAd (not
// the real thing): empty types for the ad client interfaces in src/GoogleMobileAds. The enums of
// GoogleMobileAds.Api are in src/ChartboostSDK/EnumList.cs.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public class CustomNativeTemplateAd
    {
    }
}
