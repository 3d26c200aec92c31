// Stand-in for the Google Mobile Ads Unity plug-in (GoogleMobileAds.Api): a plain ad service with
// only what the game's scripts call. Loading makes an ad loaded; showing a loaded ad prints it
// once, after which it must be loaded again. The ad service itself can't be had here.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        /// <summary>
        /// Does nothing here, while the plug-in starts the mobile ads SDK.
        /// </summary>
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

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public class RewardBasedVideoAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

        public event EventHandler<EventArgs> OnAdLoaded;
#pragma warning disable CS0067 // the stand-in's loads never fail and nothing leaves the application
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        string adUnitId;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            // Loads at once and raises OnAdLoaded before LoadAd returns, whereas the plug-in loads
            // over the network, raises its events later and may raise OnAdFailedToLoad.
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return adUnitId != null;
        }

        public void Show()
        {
            if (!IsLoaded())
                return;
            Console.WriteLine("rewarded video shown: " + adUnitId);
            adUnitId = null;
            // Opening, started, rewarded (amount 1) and closed are all raised inside Show; in the
            // plug-in they arrive as the user watches, and a reward comes only for a video that
            // was watched.
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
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

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded)
                return;
            Console.WriteLine("interstitial shown: " + adUnitId);
            loaded = false;
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition
    {
        Top,
        Bottom
    }

    // A loaded banner shows until it is hidden.
    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Show();
        }

        public void Show()
        {
            Console.WriteLine("banner shown at " + position + ": " + adUnitId);
        }

        public void Hide()
        {
            Console.WriteLine("banner hidden: " + adUnitId);
        }
    }
}
