using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdController {
	// Google's test ad unit id for interstitials.
	const string adUnitId = "ca-app-pub-3940256099942544/1033173712";
	static IGoogleMobileAdsInterstitialClient interstitial;

	public static void ShowInterstitial(bool loadNext){
		// On first use the interstitial is created and its first ad requested.
		if(interstitial == null){
			interstitial = new InterstitialClient();
			interstitial.CreateInterstitialAd(adUnitId);
			interstitial.LoadAd(new AdRequest());
		}
		if(interstitial.IsLoaded())
			interstitial.ShowInterstitial();
		if(loadNext)
			interstitial.LoadAd(new AdRequest());
	}
}
