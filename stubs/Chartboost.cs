// Plain stand-in for the Chartboost ad SDK (ChartboostSDK): never has a rewarded video and
// shows no ad.
using System;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    /// <summary>Never has a rewarded video, so the game falls back to Unity Ads.</summary>
    public static class Chartboost
    {
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
        public static bool hasRewardedVideo(CBLocation location) { return false; }
        public static void showRewardedVideo(CBLocation location) { Debug.Log("Chartboost rewarded video"); }
        public static void showInterstitial(CBLocation location) { Debug.Log("Chartboost interstitial"); }
    }
}
