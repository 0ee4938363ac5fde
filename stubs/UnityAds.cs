// Stand-in for the Unity Ads plug-in (namespace UnityEngine.Advertisements): an ad is ready a frame
// after Initialize and after each show (never with ADS_NO_FILL=1); a shown video plays to the end
// and its result arrives on the next frame.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool ready;

        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId)
        {
            isInitialized = true;
            Fetch();
        }

        public static bool IsReady() { return ready; }

        public static void Show() { Show(null, null); }

        public static void Show(string placementId, ShowOptions options)
        {
            if (!ready)
            {
                options?.resultCallback?.Invoke(ShowResult.Failed);
                return;
            }
            ready = false;
            Engine.Print("ad unity " + (placementId ?? "video"));
            Engine.NextFrame(() =>
            {
                options?.resultCallback?.Invoke(ShowResult.Finished);
                Fetch();
            });
        }

        static void Fetch()
        {
            Engine.Print("ad load unity");
            Engine.NextFrame(() => ready = !Engine.NoAds);
        }
    }
}
