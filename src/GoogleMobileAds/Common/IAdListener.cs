namespace GoogleMobileAds.Common
{
	// Listener for ad events.
	internal interface IAdListener
	{
		// Invoked when an ad is loaded.
		void FireAdLoaded ();

		// Invoked when an ad request failed.
		void FireAdFailedToLoad (string message);

		// Invoked when the interstitial ad has been opened.
		void FireAdOpened ();

		// Invoked when the interstitial ad is closing.
		void FireAdClosing ();

		// Invoked when the interstitial ad has closed.
		void FireAdClosed ();

		// Invoked when the user leaves the application because of an ad.
		void FireAdLeftApplication ();
	}
}
