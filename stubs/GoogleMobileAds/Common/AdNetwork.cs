// Stand-in for the ad network: fills every request at once and writes what a device would show.
// A full-screen ad is closed as soon as it has opened, as by a user who closes it at once.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class AdNetwork : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        private readonly IAdListener listener;

        /// <summary>
        /// Where the banner sits; null for a full-screen ad.
        /// </summary>
        private AdPosition? position;

        private bool loaded;

        public AdNetwork(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(String adUnitId, AdSize adSize, AdPosition position)
        {
            this.position = position;
        }

        public void CreateInterstitialAd(String adUnitId)
        {
        }

        /// <summary>
        /// Fills the request; a banner shows once it is filled.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            loaded = true;
            listener.FireAdLoaded();
            if (position != null)
            {
                ShowBannerView();
            }
        }

        public void ShowBannerView()
        {
            Console.WriteLine("banner ad shown at " + position);
        }

        public void HideBannerView()
        {
            Console.WriteLine("banner ad hidden");
        }

        public void DestroyBannerView()
        {
            loaded = false;
            Console.WriteLine("banner ad removed");
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            loaded = false;
            Console.WriteLine("interstitial ad shown");
            listener.FireAdOpened();
            listener.FireAdClosing();
            listener.FireAdClosed();
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}
