// Stand-in for the Heyzap plug-in (namespace Heyzap): a fetched interstitial is ready from the next
// frame (never with ADS_NO_FILL=1) and is fetched again once shown.
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        internal static bool started;

        public static void Start(string publisherId, int options) { started = true; }
    }

    public static class HZInterstitialAd
    {
        static bool ready;

        public static void Fetch()
        {
            Engine.Print("ad load heyzap");
            Engine.NextFrame(() => ready = HeyzapAds.started && !Engine.NoAds);
        }

        public static void Show()
        {
            if (!ready) return;
            ready = false;
            Engine.Print("ad heyzap interstitial");
            Fetch();
        }
    }

    /// <summary>The game never fetches an incentivized ad, so none is ever on hand to show.</summary>
    public static class HZIncentivizedAd
    {
        public static bool IsAvailable() { return false; }
        public static void Show() { }
    }
}
