/*
 * Sets up ads at startup and then moves on to the next scene. When the saved "Removeads" flag is
 * 0, it copies the trimmed IDs from the inspector into AdsManager's static fields. It then has
 * AdsManager.Instance load or initialize each network and show the two small top banners. A
 * loading ad is scheduled for two seconds before the scene change. With ads removed, it waits only
 * two seconds. AdsTypeAndDefaultSetting.ClassDefaultSetting runs in both cases.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class AdInitialization : MonoBehaviour
{
    [SerializeField]
    string AdmobBannerIdTop;
    [SerializeField]
    string AdmobBannerIdBottom;
    [SerializeField]
    string AdmobBannerIdLeft;
    [SerializeField]
    string AdmobBannerIdRight;
    [SerializeField]
    string AdmobInterstitialId;
    [SerializeField]
    string AdmobNativeExpressIdAtBottomLeft;
    [SerializeField]
    string AdmobNativeExpressIdAtBottomRight;
    [SerializeField]
    string AdmobrewardBasedVideoId;
    [SerializeField]
    string UnityId;

    [SerializeField]
    string HeyzapId;

    
    [SerializeField]
    float loadingtime = 6;    
    

    void Awake()
    {
        // Invoke delays run on scaled time, so a time scale of 0 left over from an earlier scene
        // would stop both scheduled calls in Start.
        Time.timeScale = 1;
    }
    
	void Start () {

        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install shows ads.
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            // The static IDs are assigned before any load or show call below.
            AdsManager.AdmobBannerIdTop = AdmobBannerIdTop.Trim();
            AdsManager.AdmobBannerIdLeft = AdmobBannerIdLeft.Trim();
            AdsManager.AdmobBannerIdRight = AdmobBannerIdRight.Trim();
            AdsManager.AdmobBannerIdBottom = AdmobBannerIdBottom.Trim();
            AdsManager.AdmobInterstitialId = AdmobInterstitialId.Trim();
            AdsManager.AdmobNativeExpressIdAtBottomLeft = AdmobNativeExpressIdAtBottomLeft.Trim();
            AdsManager.AdmobNativeExpressIdAtBottomRight = AdmobNativeExpressIdAtBottomRight.Trim();
            AdsManager.AdmobrewardBasedVideoId= AdmobrewardBasedVideoId.Trim();

            AdsManager.Instance.LoadAdmobInterstitial();
            AdsManager.Instance.LoadAdmobRewardBasedVideo();
            AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
            AdsManager.Instance.ShowAdmobSmallBannerTopRight();
            AdsManager.Instance.InitUnityadd(UnityId.Trim());
            AdsManager.Instance.InitHeyzapAds(HeyzapId.Trim());
            AdsManager.Instance.LoadVungleDefault ();
            AdsManager.Instance.LoadFacebookInterstitial();
            

            // With the default loadingtime of 6, the loading ad fires at 4s and the scene changes
            // at 6s.
            Invoke("ShowGameLoading", (loadingtime-2));
        }
        else
        {
            loadingtime = 2;
        }
       
        // This uses the build order, so build index 0 loads index 1.
        Invoke("ShowNextLevel", (loadingtime));


        AdsTypeAndDefaultSetting.ClassDefaultSetting();

    }

    void ShowBanner()
    {

    }
    void ShowNextLevel()
    {
        SceneManager.LoadScene((SceneManager.GetActiveScene().buildIndex + 1));
    }

    void ShowGameLoading()
    {
        AdsManager.Instance.ShowGameLoadingAds();
    }
}
