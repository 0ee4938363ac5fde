/*
 * Handles the steering-mode menu. Each of three buttons stores a steering choice in
 * RCC_Settings.Instance, shows the loading object and loads the gameplay scene after three
 * seconds. The button also sets a flag that makes the next Update swap the large banners for small
 * top banners.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controlselection : MonoBehaviour {

    public GameObject loading;


    private bool once;
    // Use this for initialization
    void Start () {
        // Invoke runs on scaled time, so timeScale must be nonzero or the delayed scene load never
        // fires.
        Time.timeScale = 1;
        once = false;
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
    }

    // Update is called once per frame
    void Update()
    {
        if (once == true)
        {
            AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
            AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
            AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
            AdsManager.Instance.ShowAdmobSmallBannerTopRight();
            once = false;
        }
    }
    public void load()
    {
        SceneManager.LoadScene("gameplay");
    }
    public void tilt()
    {
        once = true;
        loading.SetActive(true);
        // Called by name, so renaming load breaks the delayed call; each press schedules one more
        // load.
        Invoke("load", 3.0f);
        // Tilt mode turns the accelerometer on and the wheel off; uibtn turns both off, and
        // steering turns on only the wheel.
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
    }

    public void uibtn()
    {
        once = true;
        loading.SetActive(true);
        Invoke("load", 3.0f);
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
    }

    public void steering()
    {
        once = true;
        loading.SetActive(true);
        Invoke("load", 3.0f);
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = true;
    }
    public void back()
    {
        AdsManager.Instance.BackPress1();
        SceneManager.LoadScene("levelselection");
    }
    public void urbanAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.urbandriving");
    }
    public void truckAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cargotruck");
    }
}
