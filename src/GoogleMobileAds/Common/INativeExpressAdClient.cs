/*
 * Contract a platform native express ad client fulfils, in the same shape as the banner client: it
 * creates a view for an ad unit, size and position, loads a request, shows, hides and destroys the
 * view, and raises load, failure, open, close and leave events.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a native express ad view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();
    }
}
