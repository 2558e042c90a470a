// Stand-in for the ad network's interstitial client: no network; an ad is ready once loaded.
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
	internal class InterstitialClient : IGoogleMobileAdsInterstitialClient {
		string adUnitId;
		bool loaded;
		public void CreateInterstitialAd(string adUnitId){ this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request){ loaded = true; }
		public bool IsLoaded(){ return loaded; }
		public void ShowInterstitial(){
			System.Console.WriteLine("Interstitial " + adUnitId + " shows");
			loaded = false;
		}
		public void DestroyInterstitial(){ loaded = false; }
		public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey){}
	}
}
