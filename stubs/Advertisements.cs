// A plain stand-in for Unity Ads (UnityEngine.Advertisements). No ad network is contacted: every placement is
// ready from the frame after Initialize, and a shown video plays through at once.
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
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool ready;

        /// <summary>
        /// The placements are ready from the next frame on.
        /// </summary>
        public static void Initialize(string gameId, bool testMode)
        {
            Engine.Post(() => ready = true);
        }

        public static bool IsReady(string placementId)
        {
            return ready;
        }

        public static void Show(string placementId)
        {
            Show(placementId, null);
        }

        /// <summary>
        /// Plays the placement's video to the end: resultCallback gets Finished.
        /// </summary>
        public static void Show(string placementId, ShowOptions showOptions)
        {
            if (!ready)
                return;
            Debug.Log("Unity Ads: " + placementId + " watched to the end");
            if (showOptions != null && showOptions.resultCallback != null)
                showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
