// Stand-in for the Google Mobile Ads plug-in's banner sizes: only the smart banner.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }
}
