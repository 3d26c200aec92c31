/*
 * Checks the game's scripts against the stubs by building the scene once and then capturing what
 * each call prints. Capture replaces Console.Out with a StringWriter and puts the old writer back
 * even if the action throws. All tests share one scene, its static singletons and the saved
 * values, so anything a test changes, such as Advertisement.ready, carries over to later tests
 * unless the test restores it.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The scripts keep static singletons and the AdMob rewarded ad is one instance: one scene, one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Keeps what building the scene printed, because the banner test needs the output from Start
    /// and Start runs only once.
    /// </summary>
    static readonly string startOutput;

    static GameTests()
    {
        startOutput = Capture(Program.BuildScene);
    }

    // What the action prints on standard output.
    static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Theory]
    [InlineData(1, true, "rewarded video shown: YOUR_ADMOB_REWARDED_AD_UNIT_ID", false)]
    [InlineData(0, true, "Unity Ads video shown: rewardedVideo", false)]
    [InlineData(0, false, "rewarded video shown: YOUR_ADMOB_REWARDED_AD_UNIT_ID", false)]
    [InlineData(1, true, "rewarded video shown: YOUR_ADMOB_REWARDED_AD_UNIT_ID", true)]
    public void RewardShowsVideoByCountAndGivesTime(int rewardCount, bool unityReady, string shown, bool sceneReloaded)
    {
        // After Destroy, the old component compares equal to null under the stub's == operator;
        // the new component's Start output is captured so it does not show up in the test run.
        if (sceneReloaded)
        {
            // The scene's AdmobRewardAds is destroyed with the scene and made again when it loads.
            UnityEngine.Object.Destroy(AdmobRewardAds.Inst.gameObject);
            var gameObject = new GameObject("AdmobRewardAds");
            gameObject.AddComponent<AdmobRewardAds>();
            Capture(() => gameObject.SendMessage("Start"));
        }
        // False makes IsReady report that no Unity video is ready; the finally block sets it back
        // to true for the tests that follow.
        Advertisement.ready = unityReady;
        try
        {
            float time = GameController.Inst.timeLeft;
            // The count is reset before each round, but timeLeft is not. Starting from 0, timeLeft
            // should read 60 after the first round and 120 after the second, and the count should
            // end at rewardCount + 1 each time.
            for (int i = 1; i <= 2; i++)
            {
                Common.SetInt(Common.KEY_REWARD_COUNT, rewardCount);
                Assert.Contains(shown, Capture(Common.CallReward));
                Assert.Equal(rewardCount + 1, Common.GetInt(Common.KEY_REWARD_COUNT));
                Assert.Equal(time + 60 * i, GameController.Inst.timeLeft);
            }
        }
        finally
        {
            Advertisement.ready = true;
        }
    }

    [Theory]
    [InlineData(false, "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID")]
    [InlineData(true, "YOUR_ADMOB_EXTRA_INTERSTITIAL_AD_UNIT_ID")]
    public void InterstitialShowsOnceAfterCreate(bool extra, string adUnitId)
    {
        // Create loads the ad; the first show prints it, and the second prints nothing because
        // showing clears the stub's loaded flag.
        Action create = extra ? Common.CreateExtraAds : Common.CreateAds;
        Action show = extra ? Common.ShowExtraAds : Common.ShowAds;
        create();
        Assert.Equal("interstitial shown: " + adUnitId, Capture(show).Trim());
        Assert.Empty(Capture(show));
    }

    [Fact]
    public void BannerIsLoadedAtBottomAndHiddenAtStartThenShowsAndHides()
    {
        // The \s+ accepts any line break between the shown and hidden lines that Start printed.
        Assert.Matches(@"banner shown at Bottom: YOUR_ADMOB_BANNER_AD_UNIT_ID\s+banner hidden: YOUR_ADMOB_BANNER_AD_UNIT_ID", startOutput);
        Assert.Equal("banner shown at Bottom: YOUR_ADMOB_BANNER_AD_UNIT_ID", Capture(Ads.instance.ShowBanner).Trim());
        Assert.Equal("banner hidden: YOUR_ADMOB_BANNER_AD_UNIT_ID", Capture(Ads.instance.HideBanner).Trim());
    }

    [Fact]
    public void SoundsPlayTheirClips()
    {
        Assert.Equal("sound played: click", Capture(Common.ClickSound).Trim());
        Assert.Equal("sound played: found", Capture(Common.RightSound).Trim());
        Assert.Equal("sound played: touch", Capture(Common.FalseSound).Trim());
    }

    [Fact]
    public void SavedValuesReadZeroUntilSet()
    {
        // A key that was never set reads as 0, because the PlayerPrefs stub returns 0 for a
        // missing key.
        Assert.Equal(0, Common.GetInt("NEVER_SET"));
        Common.SetInt(Common.CURR_PACK, 7);
        Assert.Equal(7, Common.GetInt(Common.CURR_PACK));
    }

    [Fact]
    public void RateOpensStoreLinkAndHomeLoadsLevelScene()
    {
        Assert.Equal("URL opened: " + Common.linkStr, Capture(Common.Rate).Trim());
        Assert.Equal("scene loaded: LevelScene", Capture(Common.Home).Trim());
    }

    [Fact]
    public void UpdateTxtShowsPercent()
    {
        Program.btnControl.UpdateTxt(40);
        Assert.Equal("40%", Program.btnControl.txtPercent.text);
    }
}
