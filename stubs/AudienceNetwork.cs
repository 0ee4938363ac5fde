// Stand-in for the Audience Network plug-in (namespace AudienceNetwork): a load is answered on the
// next frame (an error with ADS_NO_FILL=1); a shown interstitial closes on the next frame.
using System;
using UnityEngine;

namespace AudienceNetwork
{
    public enum AdSize { BANNER_HEIGHT_50, BANNER_HEIGHT_90, RECTANGLE_HEIGHT_250 }

    public static class AdSettings
    {
        /// <summary>
        /// The hash is ignored here; the plug-in registers the device so it gets test ads.
        /// </summary>
        public static void AddTestDevice(string deviceIDHash) { }
    }

    namespace Utility
    {
        public static class AdUtility
        {
            public static double height() { return Screen.height; }
        }
    }

    public class InterstitialAd : IDisposable
    {
        public Action InterstitialAdDidLoad, InterstitialAdWillLogImpression, InterstitialAdDidClick, InterstitialAdDidClose;
        public Action<string> InterstitialAdDidFailWithError;
        bool loaded, disposed;

        public InterstitialAd(string placementId) { }
        public void Register(GameObject gameObject) { }

        public void LoadAd()
        {
            Engine.Print("ad load facebook interstitial");
            Engine.NextFrame(() =>
            {
                if (disposed) return;
                if (Engine.NoAds) { InterstitialAdDidFailWithError?.Invoke("No fill"); return; }
                loaded = true;
                InterstitialAdDidLoad?.Invoke();
            });
        }

        public bool Show()
        {
            if (!loaded) return false;
            loaded = false;
            Engine.Print("ad facebook interstitial opened");
            InterstitialAdWillLogImpression?.Invoke();
            Engine.NextFrame(() => { Engine.Print("ad facebook interstitial closed"); InterstitialAdDidClose?.Invoke(); });
            return true;
        }

        public void Dispose() { disposed = true; }
    }

    /// <summary>A banner; like the plug-in's, it tests false once disposed.</summary>
    public class AdView : UnityEngine.Object, IDisposable
    {
        public Action AdViewDidLoad, AdViewWillLogImpression, AdViewDidClick;
        public Action<string> AdViewDidFailWithError;
        bool shown;

        /// <summary>
        /// The placement ID is ignored here; the plug-in requests ads for that placement.
        /// </summary>
        public AdView(string placementId, AdSize size) { name = "facebook banner " + size; }
        public void Register(GameObject gameObject) { }

        public void LoadAd()
        {
            Engine.Print("ad load " + name);
            Engine.NextFrame(() =>
            {
                if (destroyed) return;
                if (Engine.NoAds) AdViewDidFailWithError?.Invoke("No fill");
                else AdViewDidLoad?.Invoke();
            });
        }

        public bool Show(double y)
        {
            shown = true;
            Engine.Print("ad " + name + " shown at y " + y);
            AdViewWillLogImpression?.Invoke();
            return true;
        }

        public void Dispose()
        {
            if (shown) Engine.Print("ad " + name + " hidden");
            shown = false;
            destroyed = true;
        }
    }
}
