// Plain stand-in for the maker's ad SDK screen log (GssAdSdk.MelrovikAds): prints the screen.
using UnityEngine;

namespace GssAdSdk
{
    public static class MelrovikAds
    {
        public static void logScreen(string screenName) { Debug.Log("logScreen " + screenName); }
    }
}
