using UnityEngine;

/// <summary>
/// Free-coins screen. AdsManager raises show when no network has a rewarded video to play; the
/// next Update opens the panel and clears the flag.
/// </summary>
public class FreeCoins : MonoBehaviour {

    public static bool show;
    public GameObject freecoinspanel;

    void Update () {
        if (show) {
            freecoinspanel.SetActive (true);
            show = false;
        }
    }
}
