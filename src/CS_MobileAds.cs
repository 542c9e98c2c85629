/*
 * Loads and shows AdMob banner, interstitial and rewarded video ads through the GoogleMobileAds
 * API, and logs each load event through the game manager. Start initializes the SDK, then requests
 * all three formats once. The banner is shown as soon as a load finishes; the interstitial and the
 * rewarded video appear only when the public View methods are called. Closing either full-screen
 * ad starts a fresh load, and a granted reward moves the game into a revive-ready state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;

public class CS_MobileAds : MonoBehaviour {
    /// <summary>
    /// Assigned before any ad request is made, so every handler below can log through it.
    /// </summary>
    private CS_GameMgr gameMgr;

    private BannerView bannerView;
    private InterstitialAd interstitial;
    /// <summary>
    /// Holds RewardBasedVideoAd.Instance, one shared object, so its handlers are attached only
    /// once, in RequestRewardBasedVideo.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo;

    // Start is called before the first frame update
    void Start() {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();

        string appId = "YOUR_ADMOB_APP_ID";
        MobileAds.Initialize(appId);

        RequestBanner();

        RequestInterstitial();

        RequestRewardBasedVideo();
    }

    // Update is called once per frame
    void Update() {

    }

    public void ViewAdsIntersitial() {
        // Nothing is shown when the interstitial is not ready; a shown one is used up, and a new
        // one is requested when it closes.
        if (this.interstitial.IsLoaded()) {
            this.interstitial.Show();
        }
    }

    /// <summary>
    /// When no video is loaded, a new load starts instead and nothing is shown, so the caller must
    /// invoke this again after loading finishes.
    /// </summary>
    public void ViewAdsReward() {
        if (this.rewardBasedVideo.IsLoaded()) {
            this.rewardBasedVideo.Show();
        } else {
            requestRewardVideo();
        }
    }

    private void RequestBanner() {
        string adUnitIdBanner = "YOUR_BANNER_AD_UNIT_ID";

        this.bannerView = new BannerView(adUnitIdBanner, AdSize.SmartBanner, AdPosition.Bottom);

        AdRequest request = new AdRequest.Builder().Build();
        this.bannerView.LoadAd(request);

        this.bannerView.OnAdLoaded += this.HandleOnAdLoaded;
        this.bannerView.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;
    }

    /// <summary>
    /// Attached to both the banner and the interstitial, so a finished load of either one shows the
    /// banner.
    /// </summary>
    public void HandleOnAdLoaded(object sender, EventArgs args) {
        gameMgr.systemMsg("HandleOnAdLoaded : " + args.GetType());

        this.bannerView.Show();
    }

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
        gameMgr.systemMsg("HandleOnAdFailedToLoad : type(" + args.GetType() + ") message(" + args.Message + ")");
    }


    private void RequestInterstitial() {
        string adUnitIdInterstitial = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        this.interstitial = new InterstitialAd(adUnitIdInterstitial);
        this.interstitial.OnAdLoaded += this.HandleOnAdLoaded;
        this.interstitial.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;
        this.interstitial.OnAdClosed += this.HandleInterstitialClosed;

        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);
    }

    /// <summary>
    /// The closed interstitial is destroyed and replaced by a new instance that registers its own
    /// handlers and starts loading, so a later ViewAdsIntersitial call has one to show once that
    /// load finishes.
    /// </summary>
    public void HandleInterstitialClosed(object sender, EventArgs args) {
        this.interstitial.Destroy();
        RequestInterstitial();
    }


    /// <summary>
    /// Handlers go on the shared instance only here; reloads go through requestRewardVideo, so the
    /// handlers are not added twice.
    /// </summary>
    private void RequestRewardBasedVideo() {
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;

        requestRewardVideo();
    }

    private void requestRewardVideo() {
        string adUnitId = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";

        AdRequest request = new AdRequest.Builder().Build();
        this.rewardBasedVideo.LoadAd(request, adUnitId);

        gameMgr.systemMsg("RequestRewardBasedVideo");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
        gameMgr.systemMsg(
                    "HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
    }

    /// <summary>
    /// Reward type and amount are only logged; any reward puts the game into PLAY_READY with the
    /// REVIVE tag.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args) {
        string type = args.Type;
        double amount = args.Amount;

        gameMgr.SetState(CS_GameMgr.STATE.PLAY_READY, "REVIVE");
        gameMgr.systemMsg("HandleRewardBasedVideoRewarded event received for " + amount.ToString() + " " + type);
    }

    /// <summary>
    /// Reloads after every close, whether or not the reward was earned.
    /// </summary>
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args) {
        gameMgr.systemMsg("HandleRewardBasedVideoClosed event received");

        requestRewardVideo();
    }
}
