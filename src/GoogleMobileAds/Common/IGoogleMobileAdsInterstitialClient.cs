using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// Defines the interstitial behavior the plugin can call into.
	internal interface IGoogleMobileAdsInterstitialClient
	{
		// Creates an interstitial ad with the specified |adUnitId|.
		void CreateInterstitialAd (String adUnitId);

		// Loads an |request|.
		void LoadAd (AdRequest request);

		// Whether the interstitial has loaded.
		bool IsLoaded ();

		// Shows the interstitial.
		void ShowInterstitial ();

		// Destroys the interstitial.
		void DestroyInterstitial ();

		// Sets the in-app purchase handler.
		void SetInAppPurchaseParams (IInAppPurchaseListener listener, String androidPublicKey);
	}
}
