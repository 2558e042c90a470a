// Stand-in for the Google Mobile Ads plugin's AdSize and AdRequest: nothing calls their members.
namespace GoogleMobileAds.Api {
	public class AdSize {}
	public class AdRequest {}
}
