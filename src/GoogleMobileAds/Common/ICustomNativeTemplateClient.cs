using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for CustomNativeTemplateAd
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets template Id
        /// </summary>
        /// <returns>The template Id.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the image byte array.
        /// </summary>
        /// <returns>The image byte array.</returns>
        /// <param name="key">Key.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the available asset names.
        /// </summary>
        /// <returns>The available asset names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets text for key.
        /// </summary>
        /// <returns>The text for key.</returns>
        /// <param name="key">Key.</param>
        string GetText(string key);

        /// <summary>
        /// Records the impression.
        /// </summary>
        void RecordImpression();

        /// <summary>
        /// Performs the click.
        /// </summary>
        /// <param name="assetName">Asset name.</param>
        void PerformClick(string assetName);
    }
}
