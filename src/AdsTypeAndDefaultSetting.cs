using UnityEngine;

/// <summary>
/// The kinds of ad AdsManager is asked for, and the level-failed mark set once such an ad has run
/// or none could. AdsManager saves the kind of an interstitial it shows under playerprefkey, so the
/// close event knows what the ad was for.
/// </summary>
public class AdsTypeAndDefaultSetting
{
    public const string Pause = "Pause";
    public const string levelcomplete = "levelcomplete";
    public const string levelFailed = "levelFailed";
    public const string LevelSelectionBack = "LevelSelectionBack";
    public const string playerprefkey = "AdsType";

    /// <summary>
    /// Set once the level-failed ad has run, or none could be shown.
    /// </summary>
    public static bool islevelFailed;

    /// <summary>
    /// Called once at launch: no ad is waiting to close and no level-failed ad has run.
    /// </summary>
    public static void ClassDefaultSetting()
    {
        islevelFailed = false;
        PlayerPrefs.SetString(playerprefkey, "");
    }

    /// <summary>
    /// An interstitial closed outside the launch scene. The kind saved when it was shown is dealt
    /// with once, then cleared.
    /// </summary>
    public static void AdsClosedEvent()
    {
        string type = PlayerPrefs.GetString(playerprefkey);
        PlayerPrefs.SetString(playerprefkey, "");
        AdDone(type);
    }

    /// <summary>
    /// The ad for AdsManager.AdType has run, or no network could show one.
    /// </summary>
    public static void PauseCompleteAndQuitCheck()
    {
        AdDone(AdsManager.AdType);
    }

    /// <summary>
    /// No ad held up the back press, so its kind is dealt with at once.
    /// </summary>
    public static void BackPressCheck()
    {
        AdDone(AdsManager.AdType);
    }

    /// <summary>
    /// A level-failed ad marks islevelFailed; the other kinds need nothing more.
    /// </summary>
    static void AdDone(string type)
    {
        if (type == levelFailed)
        {
            islevelFailed = true;
        }
    }
}
