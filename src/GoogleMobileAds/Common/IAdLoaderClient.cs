using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing; success and failure arrive only through these two events.
    /// </summary>
    public interface IAdLoaderClient
    {
        // Occurs when an ad fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a provided custom native ad successfully loads.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Loads an ad with the AdRequest instance.
        void LoadAd(AdRequest request);
    }
}
