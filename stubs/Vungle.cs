// Stand-in for the Vungle plug-in (class Vungle): placements given at init are loaded on request,
// playable from the next frame (never with ADS_NO_FILL=1), and used up when played.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdFinishedEventArgs
{
    public bool WasCallToActionClicked;
    public bool IsCompletedView;
}

public static class Vungle
{
    public static event Action<string> onAdStartedEvent, onLogEvent;
    public static event Action<string, AdFinishedEventArgs> onAdFinishedEvent;
    public static event Action<string, bool> adPlayableEvent;
    public static event Action onInitializeEvent;

    static HashSet<string> placements = new HashSet<string>(), playable = new HashSet<string>();

    /// <summary>
    /// appId is ignored in this stub, whereas the Vungle plug-in starts its SDK with it.
    /// </summary>
    public static void init(string appId, string[] placementIds)
    {
        placements.UnionWith(placementIds);
        Engine.NextFrame(() => onInitializeEvent?.Invoke());
    }

    public static void loadAd(string placementId)
    {
        if (!placements.Contains(placementId)) { onLogEvent?.Invoke("unknown placement " + placementId); return; }
        Engine.Print("ad load vungle " + placementId);
        Engine.NextFrame(() =>
        {
            if (Engine.NoAds || !playable.Add(placementId)) return;
            adPlayableEvent?.Invoke(placementId, true);
        });
    }

    public static bool isAdvertAvailable(string placementId) { return playable.Contains(placementId); }

    public static void playAd(string placementId) { playAd(null, placementId); }

    public static void playAd(Dictionary<string, object> options, string placementId)
    {
        if (!playable.Remove(placementId)) { onLogEvent?.Invoke("no ad to play for " + placementId); return; }
        adPlayableEvent?.Invoke(placementId, false);
        Engine.Print("ad vungle " + placementId);
        onAdStartedEvent?.Invoke(placementId);
        Engine.NextFrame(() => onAdFinishedEvent?.Invoke(placementId, new AdFinishedEventArgs { IsCompletedView = true }));
    }
}
