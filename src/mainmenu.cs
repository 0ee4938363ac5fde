/*
 * Runs the main menu. On start it resets the time scale, keeps the screen awake, hides the two
 * large banners, shows two small ones and sets the sound icons. Buttons switch between the menu,
 * settings and exit panels, quit the app, toggle sound and open external pages. Play loads level
 * selection after a short delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class mainmenu : MonoBehaviour
{
    public GameObject menupanel, exitpanel,settingpanel,sound,mute;
    void Start()
    {
        Time.timeScale = 1f;
        // Screen.sleepTimeout applies to the whole app, so keeping the screen awake also holds in
        // every later scene.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
        // The icons follow the current AudioListener.volume, so returning to this scene after a
        // mute shows the mute icon.
        mute.SetActive(AudioListener.volume == 0);
        sound.SetActive(AudioListener.volume != 0);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void play()
    {
        StartCoroutine("btnsoundcall");
    }
    public void exit()
    {
        // The ad call is made before the panels swap, using the LevelSelectionBack setting.
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.LevelSelectionBack);
        exitpanel.SetActive(true);
        menupanel.SetActive(false);
    }
    public void setting()
    {
        settingpanel.SetActive(true);
        menupanel.SetActive(false);
    }
    public void settingback()
    {
        AdsManager.Instance.BackPress1();
        settingpanel.SetActive(false);
        menupanel.SetActive(true);
    }
    public void yes()
    {
        // Application.Quit is ignored while running in the Unity editor, so this only closes built
        // players.
        Application.Quit();

    }
    public void no()
    {
        exitpanel.SetActive(false);
        menupanel.SetActive(true);

    }
    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameone");
    }
    public void Moreus()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    /// <summary>
    /// Delays play by 0.3 seconds of scaled time, which works because Start reset the time scale to
    /// 1.
    /// </summary>
    IEnumerator btnsoundcall()
    {

        yield return new WaitForSeconds(0.3f);
        SceneManager.LoadScene("levelselection");
    }
    public void ToggleMusic()
    {
        // Only exact 0 and 1 are handled; any other volume, such as 0.5, makes this toggle do
        // nothing. AudioListener.volume is global, so the change carries into every scene.
        if (AudioListener.volume == 0)
        {
            AudioListener.volume = 1;
            sound.SetActive(true);
            mute.SetActive(false);
        }
        else if (AudioListener.volume == 1)
        {
            AudioListener.volume = 0f;
            mute.SetActive(true);
            sound.SetActive(false);
        }
    }

    public void callofusAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gamethree");

    }
    public void zombieAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gamefour");
    }

    public void mountainAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gametwo");
    }

    public void urbanAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gamefive");
    }

    public void privacypolicy()
    {
        Application.OpenURL("http://studio.example/privacy-policy.html");
    }
}
