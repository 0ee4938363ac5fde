/*
 * Drives the end-of-level screen. Start reads the static fail and complete flags on gameplay to
 * choose which panel to show. On its first frame, Update asks AdsManager for a level-complete ad
 * and a small banner. Buttons then reload the "gameplay" scene after 1.5 seconds behind a loading
 * panel, go to the "Loading" scene, or open store pages. Before the delayed reload, next moves the
 * static level flags on levelselection forward by one level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class failcomplete : MonoBehaviour
{
    #region PUBLIC_VARIABLES

    /// <summary>
    /// Panel shown in Start when gameplay.fail is set.
    /// </summary>
    public GameObject fail;
    /// <summary>
    /// Panel shown in Start when gameplay.complete is set; both panels are enabled if both flags
    /// are set.
    /// </summary>
    public GameObject complete;
    public GameObject loading;
    #endregion

    #region PRIVATE_VARIABLES
    /// <summary>
    /// Set in Start and cleared after the first Update, so the ad requests run once per instance of
    /// this screen.
    /// </summary>
    bool once;
    /// <summary>
    /// Guard so next advances the level at most once per instance; repeated taps during the
    /// 1.5-second wait only schedule further loads.
    /// </summary>
    bool levelselect;
    /// <summary>
    /// Static, so it survives scene loads; Start clears it, and next sets it only when leaving
    /// level 20.
    /// </summary>
    public static bool levelscomplete;
    #endregion

    #region UNITY_FUNCTIONS

    void Start()
    {
        // Invoke timing follows Time.timeScale, so a paused scale of 0 would keep the delayed load
        // from ever running.
        Time.timeScale = 1f;

        levelselect = true;

        PlayerPrefs.GetInt("Highscore");

        levelscomplete = false;

        once = true;

        if (gameplay.fail)
        {
            fail.SetActive(true);
        }

        if (gameplay.complete)
        {
            complete.SetActive(true);
        }

    }

    void Update()
    {
        // Ads are requested from Update, not Start, and the flag stops them repeating every frame.
        if (once)
        {
            AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
            AdsManager.Instance.ShowAdmobSmallBannerTopRight();
            once = false;
        }
    }

    #endregion

    #region PUBLIC_FUNCTIONS

    public void next()
    {
        loading.SetActive(true);

        // The call is only scheduled; the flag changes below run at once, so they are done before
        // load fires 1.5 seconds later.
        Invoke("load", 1.5f);

        if (levelselect)
        {

            // Only the first true flag in order lvl1 to lvl20 is moved. For example, with lvl3
            // true, lvl4 becomes true and lvl3 false. If no flag is true, nothing changes, but the
            // reload still happens.
            if (levelselection.lvl1)
            {
                levelselect = false;
                levelselection.lvl2 = true;
                levelselection.lvl1 = false;

            }
            else if (levelselection.lvl2)
            {
                levelselect = false;
                levelselection.lvl3 = true;
                levelselection.lvl2 = false;

            }
            else if (levelselection.lvl3)
            {
                levelselect = false;
                levelselection.lvl4 = true;
                levelselection.lvl3 = false;

            }
            else if (levelselection.lvl4)
            {
                levelselect = false;
                levelselection.lvl5 = true;
                levelselection.lvl4 = false;

            }
            else if (levelselection.lvl5)
            {
                levelselect = false;
                levelselection.lvl6 = true;
                levelselection.lvl5 = false;

            }
            else if (levelselection.lvl6)
            {
                levelselect = false;
                levelselection.lvl7 = true;
                levelselection.lvl6 = false;

            }
            else if (levelselection.lvl7)
            {
                levelselect = false;
                levelselection.lvl8 = true;
                levelselection.lvl7 = false;

            }
            else if (levelselection.lvl8)
            {
                levelselect = false;
                levelselection.lvl9 = true;
                levelselection.lvl8 = false;

            }
            else if (levelselection.lvl9)
            {
                levelselect = false;
                levelselection.lvl10 = true;
                levelselection.lvl9 = false;

            }
            else if (levelselection.lvl10)
            {
                levelselect = false;
                levelselection.lvl11 = true;
                levelselection.lvl10 = false;

            }
            else if (levelselection.lvl11)
            {
                levelselect = false;
                levelselection.lvl12 = true;
                levelselection.lvl11 = false;

            }
            else if (levelselection.lvl12)
            {
                levelselect = false;
                levelselection.lvl13 = true;
                levelselection.lvl12 = false;

            }
            else if (levelselection.lvl13)
            {
                levelselect = false;
                levelselection.lvl14 = true;
                levelselection.lvl13 = false;

            }
            else if (levelselection.lvl14)
            {
                levelselect = false;
                levelselection.lvl15 = true;
                levelselection.lvl14 = false;

            }
            else if (levelselection.lvl15)
            {
                levelselect = false;
                levelselection.lvl16 = true;
                levelselection.lvl15 = false;

            }
            else if (levelselection.lvl16)
            {
                levelselect = false;
                levelselection.lvl17 = true;
                levelselection.lvl16 = false;

            }
            else if (levelselection.lvl17)
            {
                levelselect = false;
                levelselection.lvl18 = true;
                levelselection.lvl17 = false;

            }
            else if (levelselection.lvl18)
            {
                levelselect = false;
                levelselection.lvl19 = true;
                levelselection.lvl18 = false;

            }
            else if (levelselection.lvl19)
            {
                levelselect = false;
                levelselection.lvl20 = true;
                levelselection.lvl19 = false;

            }
            else if (levelselection.lvl20)
            {
                // The last level has no successor. It clears lvl20 and raises levelscomplete
                // instead, which leaves every level flag false.
                levelselect = false;
                levelselection.lvl20 = false;
                levelscomplete = true;

            }
        }
    }

    /// <summary>
    /// Called by name through Invoke from next and restart, so renaming it breaks both delayed
    /// loads.
    /// </summary>
    public void load()
    {
        SceneManager.LoadScene("gameplay");
    }

    public void restart()
    {

        // Same delayed reload as next, but the level flags are left alone, so the current level is
        // played again.
        loading.SetActive(true);

        Invoke("load", 1.5f);

    }

    public void home()
    {
        // Loads at once, with no loading panel or delay, and changes no level flags.
        SceneManager.LoadScene("Loading");
    }

    public void rate()
    {
        // Opens a fixed store page in the system browser or store app. The three methods below do
        // the same with other pages.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.appone");
    }

    public void zombieAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.apptwo");
    }

    public void mountainAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.appthree");
    }

    public void urbanAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.appfour");
    }
    #endregion
}
