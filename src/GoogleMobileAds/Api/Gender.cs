namespace GoogleMobileAds.Api
{
	// Constant used to indicate a user's gender.
	public enum Gender
	{
		//  Use this value if the user's gender is unknown.
		Unknown,

		//  Use this value if the user is male.
		Male,

		//  Use this value if the user is female.
		Female
	}
}
