/*
 * Shows a bottom smart banner through the Google Mobile Ads plugin and also starts an interstitial
 * load when the component starts. The banner is kept in a static field, so every instance shares
 * it. Start replaces that banner, and OnEnable and OnDisable attach or detach the logging handlers
 * on whichever banner is current. HideAd lets other code hide the shared banner without holding a
 * reference to this component.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

public class AdMobPluginScript : MonoBehaviour
{
	/// <summary>
	/// Static, so all instances share one banner. It stays null until the first Start runs.
	/// </summary>
	private static BannerView bannerView;

	private void Start()
	{
		// Starts a fresh interstitial load. InterstitialManager.Start does the same, so with both
		// components present the later load replaces the first in InterstitialManager's static
		// field.
		InterstitialManager.CreateAndLoadInterstitial();
		// Each Start destroys the static banner left by an earlier Start and replaces it with a new one.
		if (AdMobPluginScript.bannerView != null)
		{
			AdMobPluginScript.bannerView.Destroy();
		}
		AdMobPluginScript.bannerView = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
		// The handlers go on the banner just made, since OnEnable ran before it existed.
		OnEnable();
		// An empty request, built with no options set on the builder.
		AdRequest request = new AdRequest.Builder().Build();
		AdMobPluginScript.bannerView.LoadAd(request);
	}

	/// <summary>
	/// It reads the static field without a null check, so it must run only after Start has created
	/// the banner.
	/// </summary>
	public static void HideAd()
	{
		AdMobPluginScript.bannerView.Hide();
	}

	private void OnEnable()
	{
		if (AdMobPluginScript.bannerView == null)
		{
			return;
		}
		AdMobPluginScript.bannerView.AdLoaded += HandleAdLoaded;
		AdMobPluginScript.bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		AdMobPluginScript.bannerView.AdOpened += HandleAdOpened;
		AdMobPluginScript.bannerView.AdClosing += HandleAdClosing;
		AdMobPluginScript.bannerView.AdClosed += HandleAdClosed;
		AdMobPluginScript.bannerView.AdLeftApplication += HandleAdLeftApplication;
	}

	/// <summary>
	/// Removes exactly the handlers OnEnable added, so a disable and enable cycle leaves one
	/// subscription per event instead of stacking duplicates.
	/// </summary>
	private void OnDisable()
	{
		if (AdMobPluginScript.bannerView == null)
		{
			return;
		}
		AdMobPluginScript.bannerView.AdLoaded -= HandleAdLoaded;
		AdMobPluginScript.bannerView.AdFailedToLoad -= HandleAdFailedToLoad;
		AdMobPluginScript.bannerView.AdOpened -= HandleAdOpened;
		AdMobPluginScript.bannerView.AdClosing -= HandleAdClosing;
		AdMobPluginScript.bannerView.AdClosed -= HandleAdClosed;
		AdMobPluginScript.bannerView.AdLeftApplication -= HandleAdLeftApplication;
	}

	/// <summary>
	/// Each handler only writes to the Unity log. The failure handler also appends the plugin's
	/// message text.
	/// </summary>
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLoaded event received.");
	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}

	public void HandleAdOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdOpened event received");
	}

	private void HandleAdClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosing event received");
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLeftApplication event received");
	}
}
