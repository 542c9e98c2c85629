// Stand-in for Google Mobile Ads: a requested ad is a blank one that loads at once, and showing
// an ad prints which one shows. A shown interstitial or rewarded video closes at once and is used
// up until it is loaded again. The ad service itself is not rebuilt.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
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
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Bottom }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }

        public double Amount { get; set; }
    }

    /// <summary>
    /// What the three kinds of ad share: a blank ad loads at once, and Show prints it.
    /// </summary>
    public abstract class BlankAd
    {
        private readonly string kind;

        protected BlankAd(string kind, string adUnitId)
        {
            this.kind = kind;
            this.adUnitId = adUnitId;
        }

        protected string adUnitId;

        protected bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
#pragma warning disable CS0067 // A blank ad never fails to load.
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
#pragma warning restore CS0067

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        protected void Print()
        {
            Console.WriteLine("[Ads] " + kind + " " + adUnitId + " shows");
        }
    }

    public class BannerView : BlankAd
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base("banner", adUnitId)
        {
        }

        public void Show()
        {
            Print();
        }
    }

    public class InterstitialAd : BlankAd
    {
        public InterstitialAd(string adUnitId) : base("interstitial", adUnitId)
        {
        }

        public event EventHandler<EventArgs> OnAdClosed;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Print();
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            loaded = false;
        }
    }

    public class RewardBasedVideoAd : BlankAd
    {
        internal static RewardBasedVideoAd instance;

        private RewardBasedVideoAd() : base("rewarded video", "")
        {
        }

        public static RewardBasedVideoAd Instance
        {
            get { return instance ?? (instance = new RewardBasedVideoAd()); }
        }

        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            LoadAd(request);
        }

        /// <summary>
        /// The video plays to its end: the reward comes, then the video closes.
        /// </summary>
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Print();
            OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
