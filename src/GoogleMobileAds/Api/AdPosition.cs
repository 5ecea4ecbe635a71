namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes the positions of banner ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner placement: top or bottom of the screen.
        /// </summary>
        Top,
        Bottom,
    }

}
