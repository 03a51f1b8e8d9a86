/*
 * Platform-side ad loader: LoadAd sends a request, and results are reported through the two
 * events, one for a failure and one for a loaded custom native template ad.
 */
#region Using Directives

using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        void LoadAd(AdRequest request);
    }
}
