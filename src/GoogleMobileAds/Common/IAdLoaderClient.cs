using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for AdLoader
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Raised when a request made through LoadAd fails.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a custom template ad has loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs>
                OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Makes an ad request.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
