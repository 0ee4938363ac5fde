/*
 * Forwards ad requests from parameterless public methods to AdsManager.Instance. It covers Admob
 * banners, interstitials, native and rewarded ads, Vungle, Unity, Heyzap and Facebook. The class
 * also keeps a static reference to itself, returns to scene 0 through Splash, and runs a per-frame
 * check that closes the pause panel automatically.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdShow : MonoBehaviour {

    public GameObject pausepanel;
    /// <summary>
    /// Assigned in Start rather than Awake, so Instance stays null for any code that reads it
    /// before this object's Start has run. If several AdShow objects exist, the last one to start
    /// replaces the others.
    /// </summary>
    static AdShow instance;
    public static AdShow Instance
    {
        get
        {
            return instance;
        }
    }
    // Use this for initialization
    void Start () {
        instance = this;
    }

    /// <summary>
    /// Called only by name through Invoke, CancelInvoke and IsInvoking in Update, so renaming it
    /// means changing those three strings too.
    /// </summary>
    void disablle()
    {
		pausepanel.SetActive (false);
    }
    #region Admob Control

    public void ShowAdmobLargeBannerAtLeft()
    {
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
    }
    public void ShowAdmobLargeBannerAtRight()
    {
       AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void HideAdmobLargeBannerAtLeft()
    {
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
    }
    public void HideAdmobLargeBannerAtRight()
    {
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
    }


    public void HideAdmobsmallBannerAtLeft()
    {
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
    }
    public void HideAdmobsmallBannerAtRight()
    {
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
    }


    public void ShowAdmobsmallBannerAtLeft()
    {
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
    }
    public void ShowAdmobsmallBannerAtRight()
    {
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
    }
    /// <summary>
    /// While the pause panel is active with Ads at 0, one 5-second Invoke is queued, so the panel
    /// closes 5s after it opened. Closing the panel earlier cancels it.
    /// </summary>
    void Update()
    {
		if (!pausepanel.activeSelf)
		{
			// Clearing the pending call here means that reopening the panel later starts a full
			// new 5-second wait instead of inheriting the old one.
			CancelInvoke("disablle");
			return;
		}
		// The activeSelf test repeats the early return above, so the Ads value and the pending
		// Invoke decide here.
		if (pausepanel.activeSelf && PlayerPrefs.GetInt("Ads") == 0 && !IsInvoking("disablle"))
		{
			// The IsInvoking test keeps Update from queuing a new call every frame. When "Ads" is
			// nonzero, the panel stays open until something else closes it.
			Invoke("disablle", 5);
		}
       
	}



    /// <summary>
    /// Admob interstitial add 
    /// </summary>
    public void LoadInterstitial()
    {
        AdsManager.Instance.LoadAdmobInterstitial();

    }

    public void ShowInterstitial()
    {
       AdsManager.Instance.ShowAdmobInterstitial();
    }


    #endregion


    #region VungleUnity controller

    public void Showvungledefault()
    {
       AdsManager.Instance.VungleDefault();
    }
    public void ShowvungleIntertital()
    {
       AdsManager.Instance.VungleIntertital();

    }
    public void ShowvungleVunglerewarded()
    {
       AdsManager.Instance.Vunglerewarded();

    }
    public void LoadvungleVunglerewarded()
    {
        AdsManager.Instance.LoadVungleRewarded();
    }
    public void LoadvungleIntertital()
    {
        AdsManager.Instance.LoadVungleIntertital();

    }
    public void Loadvungledefault()
    {
        AdsManager.Instance.LoadVungleDefault();
    }
    void ShowNextLevel()
    {
       
    }

	#endregion ///End of Vungle Unity





	#region Rewarded video from Admob and unity admob->(admob , mediation,unity),unity-> (applovin,unity)

	/// <summary>
	/// These methods show rewarded video which gives player reword in game
	/// </summary>

	public void ShowAdmobRewardBasedVideo(){
		AdsManager.Instance.ShowAdmobRewardBasedVideo ();
	}

	public void Splash(){
		// Scene 0 in the build settings is the one AdInitialization lives in, assuming it is
		// listed first.
		SceneManager.LoadScene (0);
	}

	public void ShowAdmobNativeExpressAdViewAtAtBottomLeft(){
		AdsManager.Instance.ShowAdmobNativeExpressAdViewAtBottomLeft ();
	}

	public void ShowUnity(){
		AdsManager.Instance.ShowUnityAds ();
	}

	public void ShowLevelPause(){
		// The argument is a value taken from AdsTypeAndDefaultSetting and passed straight through
		// to AdsManager.
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelcomplete);
	}

	public void ShowLevelfail(){
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelFailed);
	}

	/// <summary>
	/// Rewarded video from unity ad server
	/// </summary>
	public void ShowUnityRewardedVideo(){
		AdsManager.Instance.ShowUnityAndApplovinRewardedVideo ();
	}

	public void ShowHeyzapAds(){
		AdsManager.Instance.ShowHeyzapAds ();
	}

    #endregion

    #region Facebook Control Function

    public void ShowFacebookInterstitial()
    {
        AdsManager.Instance.ShowFacebookInterstitial();
    }
    public void ShowFacebookBanner()
    {
        AdsManager.Instance.ShowFacebookBanner();
    }
    public void HideFacebookBanner()
    {
        AdsManager.Instance.HideFacebookBanner();
    }
    #endregion
}
