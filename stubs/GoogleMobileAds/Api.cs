// Stand-in for the Google Mobile Ads SDK's Api classes that the scripts call. No ad network is
// reached: every load succeeds at once, an ad that is shown opens and closes at once (a rewarded
// video also starts and pays 100 coins), and each action logs one line through Debug.Log.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) => Debug.Log("Mobile Ads initialized: " + appId);
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        /// The request carries nothing, since no ad network is asked.
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) => this;
            public Builder AddKeyword(string keyword) => this;
            public Builder SetGender(Gender gender) => this;
            public Builder SetBirthday(DateTime birthday) => this;
            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment) => this;
            public Builder AddExtra(string key, string value) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public readonly int Width, Height;

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class CustomNativeEventArgs : EventArgs { }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public class BannerView
    {
        readonly string banner;

        public BannerView(string adUnitId, AdSize adSize, AdPosition adPosition) =>
            banner = "Banner " + adSize.Width + "x" + adSize.Height + " at " + adPosition;

        public void LoadAd(AdRequest request) => Debug.Log(banner + ": loaded and shown");
        public void Show() => Debug.Log(banner + ": shown");
        public void Hide() => Debug.Log(banner + ": hidden");
        public void Destroy() => Debug.Log(banner + ": destroyed");
    }

    /// What the interstitial and the rewarded video share: the load, the show and their events.
    public class FullScreenAd
    {
        bool loaded;
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        internal void Load(string adUnitId)
        {
            Debug.Log(GetType().Name + " loaded: " + adUnitId);
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            Debug.Log(GetType().Name + " shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            Play();
            loaded = false;
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        internal virtual void Play() { }
    }

    public class InterstitialAd : FullScreenAd
    {
        readonly string adUnitId;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request) => Load(adUnitId);
        public void Destroy() => Debug.Log("InterstitialAd destroyed");
    }

    public class RewardBasedVideoAd : FullScreenAd
    {
        internal static RewardBasedVideoAd instance;
        public static RewardBasedVideoAd Instance => instance ??= new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId) => Load(adUnitId);

        internal override void Play()
        {
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 100 });
        }
    }
}
