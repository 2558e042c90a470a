using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// Defines the banner behavior the plugin can call into.
	internal interface IGoogleMobileAdsBannerClient
	{
		// Creates a banner view with the specified |adUnitId|, |adSize|, and |position|.
		void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position);

		//Loads an |request|.
		void LoadAd (AdRequest request);

		// Shows the banner view.
		void ShowBannerView ();

		// Hides the banner view.
		void HideBannerView ();

		// Destroys the banner view.
		void DestroyBannerView ();
	}
}
