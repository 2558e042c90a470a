namespace GoogleMobileAds.Api
{
	// Handler for when an in-app purchase is initiated.
	//
	// To learn more about in-app purchases, see
	// https://developer.android.com/guide/google/play/billing/index.html
	public interface IInAppPurchaseHandler
	{
		// Invoked when a purchase is initiated and the plugin needs to verify its validity.
		// NOTE: This method is invoked on a background thread.
		bool IsValidPurchase (string sku);

		// Invoked when the purchase has finished and the app has finished
		// processing the purchase.
		void OnInAppPurchaseFinished (IInAppPurchaseResult result);

		// The public key for the Android app.
		// To get this value, see
		// https://developer.android.com/google/play/billing/billing_admin.html#billing-base64-key
		string AndroidPublicKey { get; }
	}
}
