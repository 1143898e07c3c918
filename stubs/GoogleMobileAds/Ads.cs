// Stand-in for the Google Mobile Ads plugin (GoogleMobileAds.Api): an ad loads on the next frame and, shown, opens on the next frame and plays for one second (60 frames, whatever Time.timeScale) to its end. The setting "Ads.Fail" = "true" makes every load fail. Events are raised on the engine's frames.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
    }

    public enum AdPosition
    {
        Top,
        Bottom,
        Center
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class Reward : EventArgs
    {
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded, destroyed;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            AdRunner.Later(1, () =>
            {
                if (destroyed)
                    return;
                if (AdRunner.Fails)
                {
                    OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
                    return;
                }
                loaded = true;
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        // A loaded ad is shown once.
        public void Show()
        {
            if (!loaded)
            {
                Debug.Log("AdMob: interstitial " + adUnitId + " is not loaded");
                return;
            }
            loaded = false;
            Debug.Log("AdMob: showing interstitial " + adUnitId);
            AdRunner.Later(1, () =>
            {
                if (destroyed)
                    return;
                OnAdOpening?.Invoke(this, EventArgs.Empty);
                AdRunner.Later(AdRunner.PlayFrames, () =>
                {
                    if (!destroyed)
                        OnAdClosed?.Invoke(this, EventArgs.Empty);
                });
            });
        }

        public void Destroy()
        {
            destroyed = true;
            loaded = false;
        }
    }

    // A rewarded video: it loads on the next frame (OnAdLoaded) and, shown, plays. A failed load is silent.
    public class RewardBasedVideoAd
    {
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            AdRunner.Later(1, () =>
            {
                if (AdRunner.Fails)
                    return;
                loaded = true;
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Debug.Log("AdMob: showing rewarded video");
        }
    }

    // The ads' events are raised on the engine's frames, through the plugins' hidden runner, as the plugin raises them on Unity's main thread.
    static class AdRunner
    {
        internal const int PlayFrames = 60;

        internal static bool Fails
        {
            get { return EngineHost.Setting("Ads.Fail", "false") == "true"; }
        }

        internal static void Later(int frames, Action action)
        {
            PluginRunner.Later(frames, action);
        }
    }
}
