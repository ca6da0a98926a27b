using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Client API for loading a custom native ad.
    /// </summary>
    interface IAdLoaderClient
    {
        /// <summary>
        /// Occurs when the ad loader fails to load an ad.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Occurs when the ad loader loads a custom native ad.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads a native ad.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
