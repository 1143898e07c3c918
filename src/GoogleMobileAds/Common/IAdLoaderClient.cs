/*
 * Loading is a single call, and its outcome is delivered through either the failure event or the
 * custom native template loaded event.
 */
namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    public interface IAdLoaderClient
    {
        // Occurs when an ad request produced an error.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when a Native custom template ad is loaded.
        event EventHandler<CustomNativeEventArgs>
          OnCustomNativeTemplateAdLoaded;


        void LoadAd(AdRequest request);
    }
}
