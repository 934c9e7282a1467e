namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Screen anchor used to place an ad.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center,
    }

    /// <summary>
    /// Unknown is the first member, so a default Gender value is Unknown.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Indicates that the gender is unknown.
        /// </summary>
        Unknown,
        /// <summary>
        /// Indicates that the gender is male.
        /// </summary>
        Male,
        /// <summary>
        /// Indicates that the gender is female.
        /// </summary>
        Female,
    }
}
