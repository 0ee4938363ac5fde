/*
 * Drives the level selection screen. On start it clears twenty static level flags. It then shows
 * or hides a lock over each of levels 2 to 20, based on a saved PlayerPrefs value for the level
 * before it. Each level button sets its flag and, after a short delay, loads the control selection
 * scene, so the static flag is what carries the choice across the scene change. A timed coroutine
 * hides the handarea object, and other buttons return to the main menu or open a store page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levelselection : MonoBehaviour
{
    /// <summary>
    /// Static so the values outlive this component when LoadScene destroys it. Start clears every
    /// one of them, so a true flag only reflects a tap made since this scene last opened.
    /// </summary>
    public static bool lvl1, lvl2,lvl3, lvl4, lvl5,lvl6,lvl7,lvl8,lvl9,lvl10,
        lvl11,lvl12,lvl13,lvl14,lvl15,lvl16,lvl17,lvl18,lvl19,lvl20;
    /// <summary>
    /// Lock overlays for levels 2 to 20; level 1 has none and is never locked here. Each must be
    /// assigned in the Inspector, or its SetActive call in Start throws and the remaining locks
    /// keep their scene defaults.
    /// </summary>
    public GameObject lock2,lock3,lock4,lock5,lock6,lock7,lock8,lock9,lock10,
        lock11,lock12, lock13, lock14, lock15,lock16,lock17,lock18,lock19,lock20;
    public GameObject handarea;

    void Start()
    {
        // WaitForSeconds counts scaled time, so a time scale of 0 left by an earlier scene would
        // stop both coroutines here from ever finishing; resetting it first keeps the delays
        // working.
        Time.timeScale = 1f;
        // String-based StartCoroutine looks the method up by name, so renaming handareacall
        // without updating this string only logs an error and the object is never hidden.
        StartCoroutine("handareacall");
        lvl1 = false;
        lvl2 = false;
        lvl3 = false;
        lvl4 = false; 
        lvl5 = false;
        lvl6 = false;
        lvl7 = false;
        lvl8 = false;
        lvl9 = false;
        lvl10 = false;
        lvl11 = false;
        lvl12 = false;
        lvl13 = false;
        lvl14 = false;
        lvl15 = false;
        lvl16 = false;
        lvl17 = false;
        lvl18 = false;
        lvl19 = false;
        lvl20 = false;
        // GetInt returns 0 for a missing key, so a level stays locked unless its key holds exactly
        // 1. The key for level N drives the lock of level N+1: for example, l3 = 1 with l4 absent
        // hides lock4 and shows lock5.
        if (PlayerPrefs.GetInt("l1") == 1)
        {
            lock2.SetActive(false);
        }
        else
        {
            lock2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l2") == 1)
        {
            lock3.SetActive(false);
        }
        else
        {
            lock3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l3") == 1)
        {
            lock4.SetActive(false);
        }
        else
        {
            lock4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l4") == 1)
        {
            lock5.SetActive(false);
        }
        else
        {
            lock5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l5") == 1)
        {
            lock6.SetActive(false);
        }
        else
        {
            lock6.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l6") == 1)
        {
            lock7.SetActive(false);
        }
        else
        {
            lock7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l7") == 1)
        {
            lock8.SetActive(false);
        }
        else
        {
            lock8.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l8") == 1)
        {
            lock9.SetActive(false);
        }
        else
        {
            lock9.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l9") == 1)
        {
            lock10.SetActive(false);
        }
        else
        {
            lock10.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l10") == 1)
        {
            lock11.SetActive(false);
        }
        else
        {
            lock11.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l11") == 1)
        {
            lock12.SetActive(false);
        }
        else
        {
            lock12.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l12") == 1)
        {
            lock13.SetActive(false);
        }
        else
        {
            lock13.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l13") == 1)
        {
            lock14.SetActive(false);
        }
        else
        {
            lock14.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l14") == 1)
        {
            lock15.SetActive(false);
        }
        else
        {
            lock15.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l15") == 1)
        {
            lock16.SetActive(false);
        }
        else
        {
            lock16.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l16") == 1)
        {
            lock17.SetActive(false);
        }
        else
        {
            lock17.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l17") == 1)
        {
            lock18.SetActive(false);
        }
        else
        {
            lock18.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l18") == 1)
        {
            lock19.SetActive(false);
        }
        else
        {
            lock19.SetActive(true);
        }
        if (PlayerPrefs.GetInt("l19") == 1)
        {
            lock20.SetActive(false);
        }
        else
        {
            lock20.SetActive(true);
        }

        // Both calls go through the shared AdsManager.Instance, so that object must already exist
        // when this Start runs.
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Every level button follows this pattern: schedule the delayed scene load, then set the flag.
    /// The flag is set in the same frame as the tap, well before the 0.3 second wait ends, so it is
    /// already true when controlselection loads.
    /// </summary>
    public void level1()
    {
        StartCoroutine("btnsoundcall");
        lvl1 = true;
    }

    public void level2()
    {
        StartCoroutine("btnsoundcall");
        lvl2 = true;
    }

    public void level3()
    {
        StartCoroutine("btnsoundcall");
        lvl3 = true;
    }

     public void level4()
    {
        StartCoroutine("btnsoundcall");
        lvl4 = true;
    }

    public void level5()
    {
        StartCoroutine("btnsoundcall");
        lvl5 = true;
    }

    public void level6()
    {
        StartCoroutine("btnsoundcall");
        lvl6 = true;
    }

    public void level7()
    {
        StartCoroutine("btnsoundcall");
        lvl7 = true;
    }

    public void level8()
    {
        StartCoroutine("btnsoundcall");
        lvl8 = true;
    }

    public void level9()
    {
        StartCoroutine("btnsoundcall");
        lvl9 = true;
    }

    public void level10()
    {
        StartCoroutine("btnsoundcall");
        lvl10 = true;
    }

    public void level11()
    {
        StartCoroutine("btnsoundcall");
        lvl11 = true;
    }

    public void level12()
    {
        StartCoroutine("btnsoundcall");
        lvl12 = true;
    }

    public void level13()
    {
        StartCoroutine("btnsoundcall");
        lvl13 = true;
    }

    public void level14()
    {
        StartCoroutine("btnsoundcall");
        lvl14 = true;
    }

    public void level15()
    {
        StartCoroutine("btnsoundcall");
        lvl15 = true;
    }

    public void level16()
    {
        StartCoroutine("btnsoundcall");
        lvl16= true;
    }

    public void level17()
    {
        StartCoroutine("btnsoundcall");
        lvl17 = true;
    }

    public void level18()
    {
        StartCoroutine("btnsoundcall");
        lvl18= true;
    }

    public void level19()
    {
        StartCoroutine("btnsoundcall");
        lvl19 = true;
    }

    public void level20()
    {
        StartCoroutine("btnsoundcall");
        lvl20 = true;
    }

    public void back()
    {
        // The ad call runs before LoadScene so it still executes while this scene is active.
        AdsManager.Instance.BackPress1();
        SceneManager.LoadScene("mainmenu");
    }

    /// <summary>
    /// Shared by all twenty level buttons; the 0.3 second scaled delay is the only thing between
    /// the tap and the scene change, and the selection itself comes entirely from the static flags.
    /// </summary>
    IEnumerator btnsoundcall()
    {

        yield return new WaitForSeconds(0.3f);
        SceneManager.LoadScene("controlselection");
    }
    /// <summary>
    /// Hides handarea 2.3 seconds after Start; if handarea is unassigned or destroyed by then,
    /// SetActive throws at that moment instead.
    /// </summary>
    IEnumerator handareacall()
    {

        yield return new WaitForSeconds(2.3f);
        handarea.SetActive(false);
    }

    /// <summary>
    /// Opens an external store listing through the platform's URL handler; the app itself stays in
    /// this scene.
    /// </summary>
    public void mountainAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gametwo");
    }
}
