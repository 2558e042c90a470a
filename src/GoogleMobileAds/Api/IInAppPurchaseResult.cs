namespace GoogleMobileAds.Api
{
	// Represents a completed in-app purchase.
	public interface IInAppPurchaseResult
	{
		// Invoked when the product should be marked as finished.
		void FinishPurchase ();

		// The SKU of the product the user purchased.
		string ProductId { get; }
	}
}
