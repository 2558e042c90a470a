namespace GoogleMobileAds.Api
{
	// Represents a banner's position on screen.
	public enum AdPosition
	{
		// The top center of the screen.
		Top,

		// The bottom center of the screen.
		Bottom,

		// The top left of the screen.
		TopLeft,

		// The top right of the screen.
		TopRight,

		// The bottom left of the screen.
		BottomLeft,

		// The bottom right of the screen.
		BottomRight
	}
}
