// Stand-in for the Google Mobile Ads plug-in's banner: it does its work through a banner client,
// here the ad network stand-in.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class BannerView : AdEvents
    {
        private readonly IGoogleMobileAdsBannerClient client;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client = new AdNetwork(this);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Hide()
        {
            client.HideBannerView();
        }

        public void Destroy()
        {
            client.DestroyBannerView();
        }
    }
}
