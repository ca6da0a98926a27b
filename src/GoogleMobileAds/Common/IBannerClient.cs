/*
 * Contract a platform banner client fulfils: creating a view for an ad unit, size and screen
 * position, loading a request into it, and showing, hiding and destroying it, while five events
 * report load success, load failure, opening, closing and leaving the app.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{

    interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates a banner view.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
