using UnityEngine;

/// <summary>
/// The player's cash. mainscript loads s from the "highscore" pref when gameplay starts and saves it
/// back after each unlock; the rewarded videos in AdsManager add to it.
/// </summary>
public class timer
{
    public static float s;
}
