/*
 * Holds static constants and helpers that the whole game shares: PlayerPrefs reads and writes,
 * pack names with their per-pack save keys, a colour palette, and thin wrappers that pass sound,
 * store-link, ad and scene requests to the singletons AudioPlay, Ads, RewardAds, AdmobRewardAds
 * and GameController. Rewarded ads switch between two providers by the parity of a saved counter,
 * and RewardSuccess increments that counter and calls GameController.Inst.ExtraTime(60).
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Common : MonoBehaviour
{

    //----------------------------
    public static int LETTER_ODER = 22;
    public static float STD_SC = 0.8f;
    public static float C_SLIDE = 1.7f;
    public static string NUM_SUCCESS = "NUM_SUCCESS";
    public static string FIRST_PLAY = "FIRST_PLAY";
    public static float W_RATIO = 0.96f;
    public static string CURR_PACK = "CURR_PACK";
    public static float CENTER_R = 0.53f;
    public static float CENTER_R2 = 0.57f;
    public static float TOPBAR_H = 80;

    /// <summary>
    /// PlayerPrefs key for the count of granted rewards; CallReward reads its parity, and
    /// RewardSuccess is where it is incremented.
    /// </summary>
    public static string KEY_REWARD_COUNT = "REWARD_COUNT";

    //-------
    public static string[] packNameArr = new string[] {
        "JOBS",
        "ANIMALS",
        "BIG",
        "ASTRONOMY",
        "EMOTIONS",
        "SAID",
        "ADVERBS",
        "BOATS",
        "DENTISTS",
        "FARMS",
        "ADJECTIVE 1",
        "ADJECTIVE 2",
        "FLOWERS",
        "GEOGRAPHY",
        "GRAMMARS",
        "SEWING",
        "TIME",
        "LEGAL TERMS",
        "VACATION",
        "WEAPONS",
        "WEATHER",
        "WORK PLACE",
        "CONTAINERS",
        "LANDFORMS",
        "COMPOUND WORDS"
    };

//-------
    public static string[] packLevelArr = new string[] {
        "PACK_LEVEL_0",
        "PACK_LEVEL_1",
        "PACK_LEVEL_2",
        "PACK_LEVEL_3",
        "PACK_LEVEL_4",
        "PACK_LEVEL_5",
        "PACK_LEVEL_6",
        "PACK_LEVEL_7",
        "PACK_LEVEL_8",
        "PACK_LEVEL_9",
        "PACK_LEVEL_10",
        "PACK_LEVEL_11",
        "PACK_LEVEL_12",
        "PACK_LEVEL_13",
        "PACK_LEVEL_14",
        "PACK_LEVEL_15",
        "PACK_LEVEL_16",
        "PACK_LEVEL_17",
        "PACK_LEVEL_18",
        "PACK_LEVEL_19",
        "PACK_LEVEL_20",
        "PACK_LEVEL_21",
        "PACK_LEVEL_22",
        "PACK_LEVEL_23",
        "PACK_LEVEL_24"
    };
    /// <summary>
    /// Has 25 entries, the same count as packNameArr and packLevelArr, giving one key for each
    /// index from 0 to 24.
    /// </summary>
    public static string[] percentLevelArr = new string[] {
        "PERCENT_0",
        "PERCENT_1",
        "PERCENT_2",
        "PERCENT_3",
        "PERCENT_4",
        "PERCENT_5",
        "PERCENT_6",
        "PERCENT_7",
        "PERCENT_8",
        "PERCENT_9",
        "PERCENT_10",
        "PERCENT_11",
        "PERCENT_12",
        "PERCENT_13",
        "PERCENT_14",
        "PERCENT_15",
        "PERCENT_16",
        "PERCENT_17",
        "PERCENT_18",
        "PERCENT_19",
        "PERCENT_20",
        "PERCENT_21",
        "PERCENT_22",
        "PERCENT_23",
        "PERCENT_24"
    };
    //-------
    public static string linkStr = "https://play.google.com/store/apps/details?id=com.example.puzzlegame";

    /// <summary>
    /// Eighteen palette colours, each with alpha 240 out of 255.
    /// </summary>
    public static Color32[] colors = {
        new Color32 (84, 121, 128, 240),
        new Color32 (252, 145, 58, 240),
        new Color32 (229, 252, 194, 240),
        new Color32 (232, 74, 95, 240),
        new Color32 (255, 132, 124, 240),
        new Color32 (249, 212, 35, 240),
        new Color32 (167, 34, 110, 240),
        new Color32 (108, 91, 123, 240),
        new Color32 (53, 92, 125, 240),
        new Color32 (89, 79, 79, 240),
        new Color32 (69, 173, 168, 240),
        new Color32 (157, 224, 173, 240),
        new Color32 (252, 157, 154, 240),
        new Color32 (249, 205, 173, 240),
        new Color32 (200, 200, 169, 240),
        new Color32 (225, 245, 196, 240),
        new Color32 (237, 229, 116, 240),
        new Color32 (47, 149, 153, 240),
    };

    public static Color32 colorBlur = new Color32(185, 185, 185, 136);

    //-------------------------PUBLIC METHODS-----------------
    public static int GetInt(string keyStr)
    {

        // Returns 0 when the key was never saved, so an unset counter or level reads as zero.
        int val = 0;
        if (PlayerPrefs.HasKey(keyStr))
        {
            val = PlayerPrefs.GetInt(keyStr);
        }
        return val;
    }
    //---------
    public static void SetInt(string keyStr, int val)
    {
        PlayerPrefs.SetInt(keyStr, val);
        // Writes to disk immediately, so the value survives an abrupt quit.
        PlayerPrefs.Save();
    }
    //-----------
    //-----------
    public static void ClickSound()
    {
        AudioPlay.instance.PlayClick();
    }
    //-----------
    public static void RightSound()
    {
        // The clip names differ from the method names: Right plays the found clip, and False plays
        // the touch clip.
        AudioPlay.instance.PlayFound();
    }
    //-----------
    public static void FalseSound()
    {
        AudioPlay.instance.PlayTouch();
    }
    //-----------
    public static void Rate()
    {
        Application.OpenURL(linkStr);
    }
    //------------
    //-------------
    //-------------admob
    //-------------
    public static void CreateAds()
    {
        // Each ad wrapper assumes Ads.instance exists, and a Show call displays an ad only after
        // the matching Create call has finished loading it.
        Ads.instance.RequestInterstitial();
    }
    //-------------
    public static void ShowAds()
    {
        Ads.instance.ShowInterstitial();
    }
    //--------------
    public static void CreateExtraAds()
    {
        Ads.instance.RequestExtraInterstitial();
    }
    //--------------
    public static void ShowExtraAds()
    {
        Ads.instance.ShowExtraInterstitial();
    }
    //----------------
    //----------------
    //----------------
    public static void CallReward()
    {
        // An even count prefers the Unity reward ad and falls back to AdMob when none is ready,
        // while an odd count goes straight to AdMob. For example, count 0 tries Unity, count 1
        // uses AdMob, and count 2 tries Unity again.
        int rewardCount = Common.GetInt(KEY_REWARD_COUNT);
        if (rewardCount % 2 == 0)
        {
            if (RewardAds.instance.IsUnityRewardAvailable())
            {
                RewardAds.instance.CallRewarded();
            } else
            {
                AdmobRewardAds.Inst.CallReward();
            }
        } else
        {
            AdmobRewardAds.Inst.CallReward();
        }
    }

    public static void RewardSuccess()
    {
        // The counter rises only here, so an ad that grants no reward leaves the next provider
        // choice unchanged.
        int rewardCount = Common.GetInt(KEY_REWARD_COUNT) +1;
        Common.SetInt(KEY_REWARD_COUNT, rewardCount);
        // The reward is granted by passing 60 to GameController.Inst.ExtraTime.
        GameController.Inst.ExtraTime(60);
    }

    /// <summary>
    /// Empty, so a failed reward changes no state.
    /// </summary>
    public static void RewardFail()
    {}


    public static void Home() {
        // The scene is loaded by name, so a scene called LevelScene must be in the build settings.
        SceneManager.LoadScene("LevelScene");
    }
    //---------
	//-------------------
}
