/*
 * Shows Unity Ads rewarded videos and passes the result to Common. The first RewardAds to wake
 * becomes instance and is kept across scene loads, Start initializes Unity Ads, and CallRewarded
 * shows the placement with HandleShowResult as its callback.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class RewardAds : MonoBehaviour
{
    //-------------------------------
    public static RewardAds instance;
    //-------------------------------
    string gameId = "YOUR_UNITY_GAME_ID";
    string rewardedPlacementId = "rewardedVideo";
    bool testMode = false;
    //-------------------------------
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            // A second RewardAds removes its whole object, so instance keeps pointing at the
            // first.
            Destroy(gameObject);
        }
    }

    void Start()
    {
        Advertisement.Initialize(gameId, testMode);
    }

    //--------------------PUBLIC METHODS-------------------
    public bool IsUnityRewardAvailable()
    {
        return Advertisement.IsReady(rewardedPlacementId);
    }
    //-------------
    public void CallRewarded()
    {
        ShowOptions options = new ShowOptions();
        // The callback is set before Show so that Show's result reaches HandleShowResult.
        options.resultCallback = HandleShowResult;
        Advertisement.Show(rewardedPlacementId, options);
    }
    //-------------
    private void HandleShowResult(ShowResult result)
    {
        // Only Finished counts as a success; Skipped and Failed both go to RewardFail.
        if (result == ShowResult.Finished)
        {
            Common.RewardSuccess();
        }
        else
        {
            Common.RewardFail();
        }
    }
}
