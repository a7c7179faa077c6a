// A plain stand-in for the Google Mobile Ads (AdMob) Unity plugin (GoogleMobileAds.Api). No ad network is
// contacted: a load completes on the next frame, banners and interstitials only log that they showed, and a
// rewarded video plays through at once.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class MobileAds
    {
        public static void Initialize(string appId)
        {
        }
    }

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
        readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return width + "x" + height;
        }
    }

    public enum AdPosition
    {
        Bottom = 1,
        BottomLeft = 4,
        BottomRight = 5
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize adSize;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void Show()
        {
            Debug.Log("AdMob: banner " + adUnitId + " " + adSize + " shown at " + position);
        }

        public void Destroy()
        {
            Debug.Log("AdMob: banner " + adUnitId + " " + adSize + " destroyed");
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        /// <summary>
        /// The ad is loaded from the next frame on.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Engine.Post(() => loaded = true);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Shows the loaded ad once; the next needs a new load.
        /// </summary>
        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Debug.Log("AdMob: interstitial " + adUnitId + " shown");
        }
    }

    /// <summary>
    /// The one rewarded video ad. A load while one is loading or loaded is ignored.
    /// </summary>
    public class RewardBasedVideoAd
    {
        static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();
        bool loading, loaded;

        public static RewardBasedVideoAd Instance
        {
            get { return instance; }
        }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdCompleted;
#pragma warning disable CS0067 // never raised: no load fails and no ad leaves the game here
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

        /// <summary>
        /// The video is loaded on the next frame, which raises OnAdLoaded.
        /// </summary>
        public void LoadAd(AdRequest request, string adUnitId)
        {
            if (loading || loaded)
                return;
            loading = true;
            Engine.Post(() =>
            {
                loading = false;
                loaded = true;
                if (OnAdLoaded != null)
                    OnAdLoaded(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Plays the loaded video through at once: opening, started, rewarded, closed, completed.
        /// </summary>
        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Debug.Log("AdMob: rewarded video watched to the end");
            if (OnAdOpening != null)
                OnAdOpening(this, EventArgs.Empty);
            if (OnAdStarted != null)
                OnAdStarted(this, EventArgs.Empty);
            if (OnAdRewarded != null)
                OnAdRewarded(this, new Reward());
            if (OnAdClosed != null)
                OnAdClosed(this, EventArgs.Empty);
            if (OnAdCompleted != null)
                OnAdCompleted(this, EventArgs.Empty);
        }
    }
}
