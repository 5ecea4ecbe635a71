namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes a user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first value, so it is the default for this enum.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
