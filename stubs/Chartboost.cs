// A plain stand-in for the Chartboost SDK for Unity (ChartboostSDK). No ad network is contacted: a cached ad is
// there from the next frame, an interstitial only logs that it showed, and a rewarded video plays through at once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public sealed class CBLocation
    {
        public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");

        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class Chartboost : MonoBehaviour
    {
        static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>();
        static readonly HashSet<CBLocation> rewardedVideos = new HashSet<CBLocation>();

        public static event Action<CBLocation> didDisplayInterstitial;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;

        /// <summary>
        /// The location's interstitial is there from the next frame on.
        /// </summary>
        public static void cacheInterstitial(CBLocation location)
        {
            Engine.Post(() => interstitials.Add(location));
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return interstitials.Contains(location);
        }

        /// <summary>
        /// Shows the cached interstitial once and raises didDisplayInterstitial.
        /// </summary>
        public static void showInterstitial(CBLocation location)
        {
            if (!interstitials.Remove(location))
                return;
            Debug.Log("Chartboost: interstitial shown at " + location);
            if (didDisplayInterstitial != null)
                didDisplayInterstitial(location);
        }

        /// <summary>
        /// The location's rewarded video is there from the next frame on.
        /// </summary>
        public static void cacheRewardedVideo(CBLocation location)
        {
            Engine.Post(() => rewardedVideos.Add(location));
        }

        public static bool hasRewardedVideo(CBLocation location)
        {
            return rewardedVideos.Contains(location);
        }

        /// <summary>
        /// Plays the cached rewarded video through at once and raises didCompleteRewardedVideo.
        /// </summary>
        public static void showRewardedVideo(CBLocation location)
        {
            if (!rewardedVideos.Remove(location))
                return;
            Debug.Log("Chartboost: rewarded video watched to the end at " + location);
            if (didCompleteRewardedVideo != null)
                didCompleteRewardedVideo(location, 1);
        }
    }
}
