using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Client API for using a custom native template ad.
    /// </summary>
    interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Returns the template ID.
        /// </summary>
        /// <returns>The template ID.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the byte data for the image corresponding to the given
        /// key.
        /// </summary>
        /// <returns>The byte array containing the image data.</returns>
        /// <param name="key">Key.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returns the list of availalbe assets.
        /// </summary>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the text corresponding to the given key.
        /// </summary>
        /// <returns>The text.</returns>
        /// <param name="key">Key.</param>
        string GetText(string key);

        /// <summary>
        /// Performs a click action for the asset corresponding to the
        /// given key.
        /// </summary>
        /// <param name="assetName">Asset name.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression.
        /// </summary>
        void RecordImpression();
    }
}
