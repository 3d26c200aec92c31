using System;
using DG.Tweening;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Rewarded-video wrapper around the SDK's shared RewardBasedVideoAd; Common.CallReward reaches it
/// through Inst.
/// </summary>
public class AdmobRewardAds : MonoBehaviour
{
    RewardBasedVideoAd rewardBasedVideo;
    public static AdmobRewardAds Inst;

    string androidAppId = "YOUR_ADMOB_APP_ID";
    string androidAdUnitId = "YOUR_ADMOB_REWARDED_AD_UNIT_ID";


    void Start()
    {
        if (Inst == null)
            Inst = this;
        else if (Inst != this)
            Destroy(gameObject);

        // Initialize the Google Mobile Ads SDK.
        MobileAds.Initialize(androidAppId);


        // RewardBasedVideoAd.Instance is one object for the whole app, so handlers added here stay
        // on it until OnDestroy removes them.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        // Called when an ad request has successfully loaded.
        this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;

        // Handlers are attached first so the result of this first load reaches
        // HandleRewardBasedVideoLoaded or HandleRewardBasedVideoFailedToLoad.
        RequestRewardBasedVideo();
    }
    void OnDestroy()
    {
        // Start may never have run for this component, leaving the field null.
        if (this.rewardBasedVideo == null)
            return;
        // The ad is shared: remove this object's handlers, so a reloaded scene rewards once per view.
        this.rewardBasedVideo.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
        this.rewardBasedVideo.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdOpening -= this.HandleRewardBasedVideoOpened;
        this.rewardBasedVideo.OnAdStarted -= this.HandleRewardBasedVideoStarted;
        this.rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdClosed -= this.HandleRewardBasedVideoClosed;
        this.rewardBasedVideo.OnAdLeavingApplication -= this.HandleRewardBasedVideoLeftApplication;
    }
    private void RequestRewardBasedVideo()
    {
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the rewarded video ad with the request.
        this.rewardBasedVideo.LoadAd(request, androidAdUnitId);
    }
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
    }

    /// <summary>
    /// Only logged; a new load is requested only in Start and after a close.
    /// </summary>
    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
        // Requests the next video as soon as one closes, so a later CallReward can find one
        // loaded.
        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
        // The reward type and amount from the ad are only logged; what is granted is decided by
        // Common.RewardSuccess.
        Common.RewardSuccess();
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }

    /// <summary>
    /// Does nothing when no video is loaded: no reward, no failure callback.
    /// </summary>
    public void CallReward()
    {
        if (this.rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }


    }
}
