namespace GoogleMobileAds.Common
{
	/// <summary>
	/// Listener type SetInAppPurchaseParams takes for purchase callbacks.
	/// </summary>
	internal interface IInAppPurchaseListener {
		// Invoked before an in-app purchase is to be processed.
		void FireOnInAppPurchaseFinished (GoogleMobileAds.Api.IInAppPurchaseResult result);

		// Invoked when the plugin needs to verify an IAP purchase's validity.
		bool FireIsValidPurchase (string sku);
	}
}
