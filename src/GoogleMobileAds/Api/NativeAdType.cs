namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines the type of native ad.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Used to indicate that the native ad is of a custom template.
        /// </summary>
        CustomTemplate,
    }
}
