// Stand-in for Unity Ads (UnityEngine.Advertisements): only what RewardAds calls. A placement is
// ready once Unity Ads is initialized; showing it prints it and reports the video finished.
// The ad service itself can't be had here.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // Set by Initialize; a test may clear it to reach the branch where no video is ready.
        public static bool ready;

        public static void Initialize(string gameId, bool testMode)
        {
            ready = true;
        }

        public static bool IsReady(string placementId)
        {
            return ready;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("Unity Ads video shown: " + placementId);
            // Always Finished; Unity Ads may also report Skipped or Failed.
            showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
