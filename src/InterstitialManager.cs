/*
 * Keeps one interstitial in a static field. CreateAndLoadInterstitial builds a new ad, wires its
 * events, starts loading it and clears showAd. ShowAd shows the current ad only once it has
 * loaded, then immediately builds and loads its replacement.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

public class InterstitialManager : MonoBehaviour
{
	public static InterstitialAd interstitial;

	/// <summary>
	/// ShowAd sets this to 1, and the reload that follows sets it back to 0.
	/// </summary>
	public static int showAd;

	private void Start()
	{
		InterstitialManager.CreateAndLoadInterstitial();
	}

	public static void ShowAd()
	{
		// interstitial is dereferenced here, so CreateAndLoadInterstitial must have run first.
		// Nothing is shown while the ad is still loading.
		if (interstitial.IsLoaded() && showAd == 0)
		{
			interstitial.Show();
			showAd = 1;
			InterstitialManager.CreateAndLoadInterstitial();
		}
	}

	public static InterstitialAd CreateAndLoadInterstitial()
	{
		InterstitialManager.interstitial = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID");
		InterstitialManager.interstitial.AdLoaded += delegate(object sender, EventArgs args)
		{
		};
		InterstitialManager.interstitial.AdFailedToLoad += delegate(object sender, AdFailedToLoadEventArgs args)
		{
		};
		InterstitialManager.interstitial.AdOpened += delegate(object sender, EventArgs args)
		{
		};
		InterstitialManager.interstitial.AdClosing += delegate(object sender, EventArgs args)
		{
		};
		// Uses sender rather than the static field, so the ad destroyed is the one that closed
		// even after ShowAd has replaced the field.
		InterstitialManager.interstitial.AdClosed += delegate(object sender, EventArgs args)
		{
			((InterstitialAd)sender).Destroy();
		};
		InterstitialManager.interstitial.AdLeftApplication += delegate(object sender, EventArgs args)
		{
		};
		InterstitialManager.interstitial.LoadAd(new AdRequest.Builder().Build());
		InterstitialManager.showAd = 0;
		// Returns the same object that is now stored in interstitial.
		return InterstitialManager.interstitial;
	}
}
