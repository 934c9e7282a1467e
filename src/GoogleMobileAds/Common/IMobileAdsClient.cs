namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for MobileAds client.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initialize the Google Mobile Ads SDK.
        /// </summary>
        void Initialize(string appId);

        /// <summary>
        /// Sets the applications volume.
        /// </summary>
        /// <param name="volume">Volume.</param>
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Sets whether the application is muted.
        /// </summary>
        /// <param name="muted">If set to <c>true</c> muted.</param>
        void SetApplicationMuted(bool muted);

        /// <summary>
        /// Sets the iOS app pause on application pause.
        /// </summary>
        /// <param name="pause">If set to <c>true</c> pause.</param>
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
