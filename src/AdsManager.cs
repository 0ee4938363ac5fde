/*
 * Routes ad requests for a Unity game across several ad libraries: Google Mobile Ads banners,
 * interstitials, native express views and reward videos, Vungle placements, Unity Ads, Heyzap and
 * Audience Network interstitials and banners. AdsManager is kept as one persistent scene object;
 * Awake starts Vungle, registers the reward-video handlers and schedules the first Vungle loads.
 * The public Show methods each try networks in a fixed priority order and fall back to the next
 * one when the current one reports nothing ready, usually queuing fresh loads on the way. Results
 * go back to the game through shared static state: PlayerPrefs keys, the cashincrement flag,
 * timer.s and callbacks into AdsTypeAndDefaultSetting.
 */
using GoogleMobileAds.Api;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{


    /// <summary>
    /// Unity Ads placement name passed to Advertisement.Show by the rewarded paths, so that
    /// HandleShowResult receives the outcome.
    /// </summary>
    public static string zoneId = "rewardedVideo";
    /// <summary>
    /// Backing field for Instance; Awake claims it for the first AdsManager and destroys the
    /// GameObject of any later one.
    /// </summary>
    private static AdsManager _instance;

    /// <summary>
    /// Lazy accessor that searches the scene for an AdsManager when none has been registered yet
    /// and marks the found object to survive scene loads, so callers may reach it before Awake has
    /// run on it.
    /// </summary>
    public static AdsManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<AdsManager>();
                DontDestroyOnLoad(_instance.gameObject);
            }


            return _instance;
        }
    }
    /// <summary>
    /// Each banner field holds at most one live view: every Show method destroys the view it finds
    /// here before creating a replacement.
    /// </summary>
    BannerView bannerView;
    BannerView bannerViewLeft;
    BannerView bannerViewRight;
    BannerView bannerView1;
    InterstitialAd interstitial;
    NativeExpressAdView nativeExpressAdViewAtBottomLeft;
    NativeExpressAdView nativeExpressAdViewAtBottomRight;
    RewardBasedVideoAd rewardBasedVideo;



    /// <summary>
    /// Ad unit IDs start null and are static; they must be assigned before the Load or Show method
    /// that reads them is called.
    /// </summary>
    [Header("IDs:")]
    public static string AdmobInterstitialId;
    public static string AdmobBannerIdTop;
    public static string AdmobBannerIdBottom;
    public static string AdmobBannerIdLeft;
    public static string AdmobBannerIdRight;
    public static string AdmobNativeExpressIdAtBottomLeft;
    public static string AdmobNativeExpressIdAtBottomRight;
    public static string AdmobrewardBasedVideoId;
    public static string FacebookInterstitialId;
    public static string FacebookBannerId;
    /// <summary>
    /// Audience Network interstitial; LoadFacebookInterstitial replaces it on each call, and
    /// isLoaded records whether the current one has finished loading.
    /// </summary>
    AudienceNetwork.InterstitialAd interstitialAd;
    /// <summary>
    /// Audience Network banner, disposed and rebuilt by ShowFacebookBanner and disposed by
    /// HideFacebookBanner and OnDestroy.
    /// </summary>
    AudienceNetwork.AdView adView;
    /// <summary>
    /// Set true only by the Audience Network load callback and set back to false by each path that
    /// shows that interstitial, so a true value means one loaded ad is waiting to be shown.
    /// </summary>
    [Header("After Log Test Device ID Paste Here:")]
    bool isLoaded;
    /// <summary>
    /// Last ad-type label passed to ShowBackPressAds or ShowLevelPauseCompleteQuitAds; it is stored
    /// in PlayerPrefs once an interstitial is actually shown.
    /// </summary>
    public static string AdType;
    /// <summary>
    /// Reset to false in Awake and set true wherever the 100-point reward is applied, in
    /// Vunglerewarded and in HandleShowResult.
    /// </summary>
    public static bool cashincrement = false;

    /// <summary>
    /// Computed from the screen size when the component is created; on a 1920x1080 screen the
    /// window sits at x = 710, y = 440 with a size of 600x150.
    /// </summary>
    Rect windowRect = new Rect((Screen.width - 500) / 2, (Screen.height - 200) / 2, 600, 150);
    /// <summary>
    /// Gates the alert window in OnGUI; the Ok button sets it back to false.
    /// </summary>
    bool show = false;

    void OnGUI()
    {
        if (show)
        {
            // GUI.Window returns the possibly dragged rectangle, so storing it keeps the window
            // where the player moved it on the next GUI pass.
            windowRect = GUI.Window(0, windowRect, DialogWindow, "Alert");
        }
    }
    /// <summary>
    /// Draws the alert contents in window-local coordinates: two labels 550 wide, and an Ok button
    /// at x = 250 whose width is windowRect.width - 500, which is 100 for the default 600-wide
    /// window.
    /// </summary>
    void DialogWindow(int windowID)
    {
        float y = 20;
        GUI.Label(new Rect(5, y, windowRect.width - 50, 20), "Your Advertisement Can't Load Sucessfully");
        GUI.Label(new Rect(5, y + 30, windowRect.width - 50, 20), "Your Connection Was Loss / Bad Connection / Add Availble After 100 sec");
        if (GUI.Button(new Rect(250, y + 100, windowRect.width - 500, 20), "Ok"))
        {
            show = false;
        }
    }
    bool guicheck = true;




    //Start of Vungle
   
    bool adInited;
    /// <summary>
    /// Vungle application ID passed to Vungle.init in Awake.
    /// </summary>
    string androidAppID = "YOUR_VUNGLE_APP_ID";


    public static string VungleDefaultId = "YOUR_VUNGLE_DEFAULT_PLACEMENT_ID";
    public static string VungleInterstitalId = "YOUR_VUNGLE_INTERSTITIAL_PLACEMENT_ID";
    public static string VungleRewardedId = "YOUR_VUNGLE_REWARDED_PLACEMENT_ID";

    /// <summary>
    /// Key set gives the placement IDs handed to Vungle.init, and the values are updated by
    /// adPlayableEvent. The initializer adds keys one by one, so two equal placement IDs would make
    /// construction throw.
    /// </summary>
    Dictionary<string, bool> placements = new Dictionary<string, bool>()
    {
        {VungleDefaultId,false },
        {VungleInterstitalId,false },
        {VungleRewardedId,false }
    };

    /// <summary>
    /// Indices 0, 1 and 2 are used everywhere as the default, interstitial and rewarded placements,
    /// so this list must keep the same order as the placements initializer.
    /// </summary>
    List<string> placementIdList;
    /// <summary>
    /// Runs the Vungle setup before the singleton check, then registers the Google reward-video
    /// handlers once on the shared RewardBasedVideoAd.
    /// </summary>
    void Awake()
    {
        DebugLog("Initializing the Vungle SDK");

        cashincrement = false;
        // Copies the keys into an array because Vungle.init takes the placement IDs as a string
        // array.
        string[] placementIds = new string[placements.Keys.Count];
        placements.Keys.CopyTo(placementIds, 0);


        placementIdList = new List<string>(placements.Keys);
        Vungle.init(androidAppID, placementIds);

        // Subscribing right after init lets the handlers receive the initialize and playable-state
        // events the SDK raises afterwards.
        initializeEventHandlers();
        // Invoke looks the method up by its name string, so renaming loadvungle silently stops the
        // first interstitial and rewarded loads, which are delayed by 3 seconds.
        Invoke("loadvungle",3f);

        /// For Google admob
        if (_instance == null)
        {
            // The first instance to wake becomes the singleton and is moved to the persistent
            // scene so ads survive level loads.
            _instance = this;
            DontDestroyOnLoad(this);
        }
        else if (this != _instance)
        {
            // A later duplicate removes its own GameObject so only one AdsManager remains.
            Destroy(gameObject);
        }

        // Cached here so LoadAdmobRewardBasedVideo and ShowAdmobRewardBasedVideo use the same
        // object the handlers were attached to.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;


        // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
        this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
        this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
        this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
    }

    /// <summary>
    /// Builds a new AdRequest for each Google load with fixed test devices, keyword, targeting
    /// settings and one extra, so all banners, interstitials and videos are requested with the same
    /// settings.
    /// </summary>
    AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("YOUR_TEST_DEVICE_ID")
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }

    /// <summary>
    /// Target of the delayed Invoke in Awake; it queues the Vungle interstitial and rewarded
    /// placements but not the default one.
    /// </summary>
    void loadvungle()
    {
        LoadVungleIntertital();
        LoadVungleRewarded();
    }

    /// <summary>
    /// Vungle wrappers: each Load queues a placement by its index in placementIdList and each play
    /// method shows that index without checking availability first.
    /// </summary>
    public void LoadVungleDefault()
    {
        Vungle.loadAd(placementIdList[0]);
    }
    public void VungleDefault()
    {
        Vungle.playAd(placementIdList[0]);
    }
    public void LoadVungleIntertital()
    {
        Vungle.loadAd(placementIdList[1]);
    }
    /// <summary>
    /// Plays the interstitial placement with an options dictionary whose orientation entry is set
    /// to true.
    /// </summary>
    public void VungleIntertital()
    {
        var options = new Dictionary<string, object>
        {
            ["orientation"] = true // orientation is optional and will be false (portrait) by default
        };
        Vungle.playAd(options, placementIdList[1]);
    }
    public void LoadVungleRewarded()
    {
        Vungle.loadAd(placementIdList[2]);
    }
    /// <summary>
    /// Rewarded entry point: Vungle rewarded if available, otherwise the Unity Ads rewarded zone,
    /// otherwise it only queues Vungle loads and sets FreeCoins.show.
    /// </summary>
    public void Vunglerewarded()
    {
        // Availability is checked first so playAd is only reached for a placement Vungle reports
        // as ready.
        if (Vungle.isAdvertAvailable(placementIdList[2]))
        {
            var options = new Dictionary<string, object>
            {
                ["userTag"] = "test_user_id",
                ["alertTitle"] = "Careful!",
                ["alertText"] = "If the video isn't completed you won't get your reward! Are you sure you want to close early?",
                ["closeText"] = "Close",
                ["continueText"] = "Keep Watching"
            };
            // Loads for both the rewarded and interstitial placements are queued right after play
            // so the next call has something ready.
            Vungle.playAd(placementIdList[2]);
            Vungle.loadAd(placementIdList[2]);
            Vungle.loadAd(placementIdList[1]);
            // On the Vungle path the 100 points are added as soon as playAd returns, while on the
            // Unity Ads path HandleShowResult adds them only when the result is Finished.
            timer.s += 100f;
            // Adds 100 to timer.s and persists the new value under the highscore key; for example
            // 250 becomes 350.
            PlayerPrefs.SetFloat("highscore", timer.s);
            cashincrement = true;

        }

        else
        {
            // Fallback when Vungle has no rewarded ad: the Unity Ads zone is shown and its outcome
            // decides the reward in HandleShowResult.
            if (Advertisement.IsReady()) // Check if UnityAds is ready.
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show(zoneId, options);
                Vungle.loadAd(placementIdList[2]);
                Vungle.loadAd(placementIdList[1]);
            }
            else
            {
                // Neither network is ready, so Vungle loads are queued for next time and
                // FreeCoins.show is set to true.
                Vungle.loadAd(placementIdList[2]);
                Vungle.loadAd(placementIdList[1]);
                FreeCoins.show = true;
            }
        }
    }
    //End of Vungle


    ///Google admob

    public void ShowAdmobLargeBannerAtBottomLeft()
    {
        // Shows a 300x250 Google banner at the bottom left, destroying the previous left view
        // first so only one exists in bannerViewLeft.
        if (bannerViewLeft != null)
        {
            bannerViewLeft.Destroy();
        }

        // Create a 300x250 banner at the bottom left of the screen.
        bannerViewLeft = new BannerView(AdmobBannerIdLeft, AdSize.MediumRectangle, AdPosition.BottomLeft);
        // Register for ad events.
        bannerViewLeft.OnAdLoaded += this.HandleAdLoaded;
        bannerViewLeft.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        bannerViewLeft.OnAdOpening += this.HandleAdOpened;
        bannerViewLeft.OnAdClosed += this.HandleAdClosed;
        bannerViewLeft.OnAdLeavingApplication += this.HandleAdLeftApplication;
        // Load a banner ad.
        bannerViewLeft.LoadAd(this.CreateAdRequest());
    }
    /// <summary>
    /// Same as the large left banner but uses the 320x50 Banner size; it shares bannerViewLeft, so
    /// calling one replaces the other.
    /// </summary>
    public void ShowAdmobLargeBannerAtBottomLeft_As_Small()
    {
        if (bannerViewLeft != null)
        {
            bannerViewLeft.Destroy();
        }

        // Create a 320x50 banner at the bottom left of the screen.
        bannerViewLeft = new BannerView(AdmobBannerIdLeft, AdSize.Banner, AdPosition.BottomLeft);
        // Register for ad events.
        bannerViewLeft.OnAdLoaded += this.HandleAdLoaded;
        bannerViewLeft.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        bannerViewLeft.OnAdOpening += this.HandleAdOpened;
        bannerViewLeft.OnAdClosed += this.HandleAdClosed;
        bannerViewLeft.OnAdLeavingApplication += this.HandleAdLeftApplication;
        // Load a banner ad.
        bannerViewLeft.LoadAd(this.CreateAdRequest());
    }



    /// <summary>
    /// Shows a 300x250 Google banner at the bottom right, replacing whatever bannerViewRight held.
    /// </summary>
    public void ShowAdmobLargeBannerAtBottomRight()
    {
        if (bannerViewRight != null)
        {
            bannerViewRight.Destroy();
        }

        // Create a 300x250 banner at the bottom right of the screen.
        bannerViewRight = new BannerView(AdmobBannerIdRight, AdSize.MediumRectangle, AdPosition.BottomRight);
        // Register for ad events.
        bannerViewRight.OnAdLoaded += this.HandleAdLoaded;
        bannerViewRight.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        bannerViewRight.OnAdOpening += this.HandleAdOpened;
        bannerViewRight.OnAdClosed += this.HandleAdClosed;
        bannerViewRight.OnAdLeavingApplication += this.HandleAdLeftApplication;
        // Load a banner ad.
        bannerViewRight.LoadAd(this.CreateAdRequest());
    }

    /// <summary>
    /// 320x50 variant of the bottom-right banner; it shares bannerViewRight with the large version.
    /// </summary>
    public void ShowAdmobLergeBannerAtBottomRight_As_Small()
    {
        if (bannerViewRight != null)
        {
            bannerViewRight.Destroy();
        }

        // Create a 320x50 banner at the bottom right of the screen.
        bannerViewRight = new BannerView(AdmobBannerIdRight, AdSize.Banner, AdPosition.BottomRight);
        // Register for ad events.
        bannerViewRight.OnAdLoaded += this.HandleAdLoaded;
        bannerViewRight.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        bannerViewRight.OnAdOpening += this.HandleAdOpened;
        bannerViewRight.OnAdClosed += this.HandleAdClosed;
        bannerViewRight.OnAdLeavingApplication += this.HandleAdLeftApplication;
        // Load a banner ad.
        bannerViewRight.LoadAd(this.CreateAdRequest());
    }


    /// <summary>
    /// Creates the top-right 320x50 banner in bannerView1 using AdmobBannerIdBottom as its ad unit.
    /// </summary>
    public void ShowAdmobSmallBannerTopRight()
    {
        if (bannerView1 != null)
        {
            bannerView1.Destroy();
        }

        // Create a 320x50 banner at the top right of the screen.
        bannerView1 = new BannerView(AdmobBannerIdBottom, AdSize.Banner, AdPosition.TopRight);

        // Register for ad events.
        bannerView1.OnAdLoaded += this.HandleAdLoaded;
        bannerView1.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        bannerView1.OnAdOpening += this.HandleAdOpened;
        bannerView1.OnAdClosed += this.HandleAdClosed;
        bannerView1.OnAdLeavingApplication += this.HandleAdLeftApplication;
        bannerView1.LoadAd(this.CreateAdRequest());
    }



    /// <summary>
    /// Top-left 320x50 banner in bannerView; ShowAdmobBannerAtBottom uses the same field, so only
    /// one of the two can be on screen at a time.
    /// </summary>
    public void ShowAdmobSmallBannerTopLeft()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
        }

        // Create a 320x50 banner at the top left of the screen.
        bannerView = new BannerView(AdmobBannerIdTop, AdSize.Banner, AdPosition.TopLeft);
        // Register for ad events.
        bannerView.OnAdLoaded += this.HandleAdLoaded;
        bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        bannerView.OnAdOpening += this.HandleAdOpened;
        bannerView.OnAdClosed += this.HandleAdClosed;
        bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;
        // Load a banner ad.
        bannerView.LoadAd(this.CreateAdRequest());
    }

    /// <summary>
    /// Bottom-centre 320x50 banner using AdmobBannerIdTop; it destroys and replaces any banner held
    /// in bannerView, including the top-left one.
    /// </summary>
    public void ShowAdmobBannerAtBottom()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
        }

        // Create a 320x50 banner at the bottom of the screen.
        bannerView = new BannerView(AdmobBannerIdTop, AdSize.Banner, AdPosition.Bottom);
        // Register for ad events.
        bannerView.OnAdLoaded += this.HandleAdLoaded;
        bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        bannerView.OnAdOpening += this.HandleAdOpened;
        bannerView.OnAdClosed += this.HandleAdClosed;
        bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;
        // Load a banner ad.
        bannerView.LoadAd(this.CreateAdRequest());
    }

    /// <summary>
    /// Destroys any previous Google interstitial and starts a new load. The interstitial field is
    /// null until this runs once, and every method that calls interstitial.IsLoaded needs that.
    /// </summary>
    public void LoadAdmobInterstitial()
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        // Create an interstitial.
        interstitial = new InterstitialAd(AdmobInterstitialId);
        // Register for ad events.
        interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += this.HandleInterstitialOpened;
        interstitial.OnAdClosed += this.HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        // Load an interstitial ad.
        interstitial.LoadAd(this.CreateAdRequest());


    }

    /// <summary>
    /// Shows a 280x250 native express view at the bottom left, replacing the earlier view in the
    /// same field.
    /// </summary>
    public void ShowAdmobNativeExpressAdViewAtBottomLeft()
    {
        if (nativeExpressAdViewAtBottomLeft != null)
        {
            nativeExpressAdViewAtBottomLeft.Destroy();
        }
        nativeExpressAdViewAtBottomLeft = new NativeExpressAdView(AdmobNativeExpressIdAtBottomLeft, new AdSize(280, 250), AdPosition.BottomLeft);
        // Register for ad events.
        nativeExpressAdViewAtBottomLeft.OnAdLoaded += this.HandleNativeExpressAdLoaded;
        nativeExpressAdViewAtBottomLeft.OnAdFailedToLoad += this.HandleNativeExpresseAdFailedToLoad;
        nativeExpressAdViewAtBottomLeft.OnAdOpening += this.HandleNativeExpressAdOpened;
        nativeExpressAdViewAtBottomLeft.OnAdClosed += this.HandleNativeExpressAdClosed;
        nativeExpressAdViewAtBottomLeft.OnAdLeavingApplication += this.HandleNativeExpressAdLeftApplication;
        // Load a native expres ad.
        nativeExpressAdViewAtBottomLeft.LoadAd(this.CreateAdRequest());
    }

    /// <summary>
    /// Google interstitial first; if it is not ready, a new Google load is started and the Audience
    /// Network interstitial is shown instead when isLoaded says one is waiting.
    /// </summary>
    public void ShowGameLoadingAds()
    {
        // Needs LoadAdmobInterstitial to have run once, because interstitial is null before that.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else if (!interstitial.IsLoaded())
        {
            // Replaces the unloaded interstitial with a fresh request; it cannot be shown during
            // this call, only on a later one.
            LoadAdmobInterstitial();
            // After showing, the flag is cleared and a new Audience Network interstitial is
            // requested so the next fallback has one loading.
            if (isLoaded)
            {

                interstitialAd.Show();
                isLoaded = false;
                LoadFacebookInterstitial();
            }

        }

    }
    /// <summary>
    /// Back-press cascade over Vungle: default placement, then interstitial, and finally a Heyzap
    /// interstitial followed by a Vungle interstitial play.
    /// </summary>
    public void BackPress()
    {
        if (Vungle.isAdvertAvailable(placementIdList[0]))
        {

            Vungle.playAd(placementIdList[0]);
            Vungle.loadAd(placementIdList[1]);
            Vungle.loadAd(placementIdList[2]);
        }

        else if (Vungle.isAdvertAvailable(placementIdList[1]))
        {
            Vungle.playAd(placementIdList[1]);
            Vungle.loadAd(placementIdList[2]);
        }
        else
        {
            // Heyzap is shown here without an availability check.
            Heyzap.HZInterstitialAd.Show();
            Vungle.playAd(placementIdList[1]);
            Vungle.loadAd(placementIdList[2]);
        }
    }
    /// <summary>
    /// Same cascade as BackPress, but the last fallback shows the Google interstitial or starts
    /// loading one instead of Heyzap.
    /// </summary>
    public void BackPress1()
    {
        if (Vungle.isAdvertAvailable(placementIdList[0]))
        {
            Vungle.playAd(placementIdList[0]);
            Vungle.loadAd(placementIdList[1]);
            Vungle.loadAd(placementIdList[2]);
        }

        else if (Vungle.isAdvertAvailable(placementIdList[1]))
        {
            Vungle.playAd(placementIdList[1]);
            Vungle.loadAd(placementIdList[2]);
        }
        else
        {
            if (interstitial.IsLoaded())
                interstitial.Show();
            else
                LoadAdmobInterstitial();
            Vungle.playAd(placementIdList[1]);
            Vungle.loadAd(placementIdList[2]);
        }
    }
    /// <summary>
    /// Records the ad-type label, then tries the Google interstitial and then the Audience Network
    /// interstitial. If neither can be shown, AdsTypeAndDefaultSetting.BackPressCheck runs at once.
    /// </summary>
    public void ShowBackPressAds(string local_ads_type)
    {
        AdType = local_ads_type;
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            // The label is persisted only when an ad really starts, so the close handler can read
            // what triggered it.
            PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdType);


        }
        else if (!interstitial.IsLoaded())
        {
            LoadAdmobInterstitial();
            if (isLoaded)
            {

                interstitialAd.Show();

                isLoaded = false;
                LoadFacebookInterstitial();
                PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdType);
            }
            else
            {
                // Nothing could be shown, so control goes straight back to the game's back-press
                // handling instead of waiting for a close event.
                AdsTypeAndDefaultSetting.BackPressCheck();
            }
        }


    }

    /// <summary>
    /// Pause-screen cascade: Unity Ads, Vungle default, Vungle interstitial, Google interstitial,
    /// Audience Network interstitial, and finally Heyzap. Each branch that shows an ad also queues
    /// loads so later calls have inventory.
    /// </summary>
    public void LevelPaused()
    {
        // Unity Ads is tried first; after showing it, Vungle interstitial and rewarded loads are
        // queued.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            Vungle.loadAd(placementIdList[1]);
            Vungle.loadAd(placementIdList[2]);
        }

        else if (!Advertisement.IsReady())
        {
            if (Vungle.isAdvertAvailable(placementIdList[0]))
            {
                Vungle.playAd(placementIdList[0]);
                Vungle.loadAd(placementIdList[1]);
                Vungle.loadAd(placementIdList[2]);
            }

            else if (Vungle.isAdvertAvailable(placementIdList[1]))
            {
                Vungle.playAd(placementIdList[1]);
                Vungle.loadAd(placementIdList[2]);
            }

            else if (interstitial.IsLoaded())
            {
                interstitial.Show();
                Vungle.loadAd(placementIdList[1]);
                Vungle.loadAd(placementIdList[2]);
            }
            else if (!interstitial.IsLoaded())
            {
                LoadAdmobInterstitial();
                if (isLoaded)
                {

                    interstitialAd.Show();
                    isLoaded = false;
                    LoadFacebookInterstitial();

                }
                else if (!isLoaded)
                {
                    // Last resort once all other networks are empty: Heyzap is shown and Audience
                    // Network and Vungle loads are queued.
                    Heyzap.HZInterstitialAd.Show();
                    LoadFacebookInterstitial();
                    Vungle.loadAd(placementIdList[1]);
                    Vungle.loadAd(placementIdList[2]);
                }
            }
        }
    }

    /// <summary>
    /// Like LevelPaused, but it also records the ad-type label and hands control to
    /// AdsTypeAndDefaultSetting.PauseCompleteAndQuitCheck when the result needs no close event from
    /// a Google or Audience Network interstitial.
    /// </summary>
    public void ShowLevelPauseCompleteQuitAds(string local_ads_type)
    {
        AdType = local_ads_type;
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            // The check runs right after Advertisement.Show returns rather than from a result
            // callback.
            AdsTypeAndDefaultSetting.PauseCompleteAndQuitCheck();
        }

        else if (!Advertisement.IsReady())
        {
            if (Vungle.isAdvertAvailable(placementIdList[0]))
            {
                Vungle.playAd(placementIdList[0]);
                Vungle.loadAd(placementIdList[1]);
                Vungle.loadAd(placementIdList[2]);
            }

            else if (Vungle.isAdvertAvailable(placementIdList[1]))
            {
                Vungle.playAd(placementIdList[1]);
                // The interstitial placement that was just played is queued again together with
                // the rewarded one.
                Vungle.loadAd(placementIdList[1]);
                Vungle.loadAd(placementIdList[2]);
            }
            else
            {
                if (interstitial.IsLoaded())
                {
                    interstitial.Show();
                    // Persisting the label lets the Google interstitial close handler tell which
                    // flow to resume.
                    PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdType);
                }
                else if (!interstitial.IsLoaded())
                {

                    LoadAdmobInterstitial();
                    if (isLoaded)
                    {

                        interstitialAd.Show();
                        isLoaded = false;
                        LoadFacebookInterstitial();
                        PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdType);
                    }


                    else if (!isLoaded)
                    {
                        Heyzap.HZInterstitialAd.Show();
                        LoadFacebookInterstitial();
                        // The Heyzap path has no close hookup in this class, so the game flow
                        // check is run directly.
                        AdsTypeAndDefaultSetting.PauseCompleteAndQuitCheck();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Level-failed cascade: Heyzap incentivized, Unity Ads, Google interstitial, Audience Network
    /// interstitial and Heyzap interstitial. The paths with no close hookup here set
    /// AdsTypeAndDefaultSetting.islevelFailed, and the Google and Audience Network interstitial
    /// paths store the levelFailed key in PlayerPrefs.
    /// </summary>
    public void ShowLevelFailedAds()
    {
        // Heyzap incentivized video is checked for availability before anything else.
        if (Heyzap.HZIncentivizedAd.IsAvailable())
        {
            Heyzap.HZIncentivizedAd.Show();
            AdsTypeAndDefaultSetting.islevelFailed = true;
        }
        else if (Advertisement.IsReady())
        {
            Advertisement.Show();
            AdsTypeAndDefaultSetting.islevelFailed = true;
        }

        else if (!Advertisement.IsReady())
        {

            if (interstitial.IsLoaded())
            {
                interstitial.Show();
                // Stores the levelFailed label under the shared key so the close handler can
                // resume the level-failed flow.
                PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdsTypeAndDefaultSetting.levelFailed);
            }
            else if (!interstitial.IsLoaded())
            {

                LoadAdmobInterstitial();
                if (isLoaded)
                {

                    interstitialAd.Show();
                    isLoaded = false;
                    LoadFacebookInterstitial();
                    PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdsTypeAndDefaultSetting.levelFailed);
                }


                else if (!isLoaded)
                {
                    Heyzap.HZInterstitialAd.Show();
                    LoadFacebookInterstitial();
                    AdsTypeAndDefaultSetting.islevelFailed = true;
                }
            }
        }
    }

    /// <summary>
    /// Shows a 280x250 native express view at the bottom right, replacing the previous one in that
    /// field.
    /// </summary>
    public void ShowAdmobNativeExpressAdViewAtBottomRight()
    {
        if (nativeExpressAdViewAtBottomRight != null)
        {
            nativeExpressAdViewAtBottomRight.Destroy();
        }
        nativeExpressAdViewAtBottomRight = new NativeExpressAdView(AdmobNativeExpressIdAtBottomRight, new AdSize(280, 250), AdPosition.BottomRight);
        // Register for ad events.
        nativeExpressAdViewAtBottomRight.OnAdLoaded += this.HandleNativeExpressAdLoaded;
        nativeExpressAdViewAtBottomRight.OnAdFailedToLoad += this.HandleNativeExpresseAdFailedToLoad;
        nativeExpressAdViewAtBottomRight.OnAdOpening += this.HandleNativeExpressAdOpened;
        nativeExpressAdViewAtBottomRight.OnAdClosed += this.HandleNativeExpressAdClosed;
        nativeExpressAdViewAtBottomRight.OnAdLeavingApplication += this.HandleNativeExpressAdLeftApplication;
        // Load a native expres ad.
        nativeExpressAdViewAtBottomRight.LoadAd(this.CreateAdRequest());
    }

    /// <summary>
    /// Loads into the shared reward-video object; the handlers registered in Awake report the
    /// result.
    /// </summary>
    public void LoadAdmobRewardBasedVideo()
    {
        rewardBasedVideo.LoadAd(this.CreateAdRequest(), AdmobrewardBasedVideoId);
    }

    /// <summary>
    /// Shows the Google interstitial if ready, otherwise starts a load so a later call can show it.
    /// </summary>
    public void ShowAdmobInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            LoadAdmobInterstitial();
        }
    }

    /// <summary>
    /// Does nothing when the reward video is not loaded; it does not start a load itself.
    /// </summary>
    public void ShowAdmobRewardBasedVideo()
    {

        if (rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();

        }
    }

    /// <summary>
    /// Destroy and Hide helpers dereference their field directly, except the two large-banner Hide
    /// methods, so the matching Show or Load must have run first or a NullReferenceException
    /// follows.
    /// </summary>
    public void DestroyInterstitial()
    {
        interstitial.Destroy();
    }
    public void HideAdmobSmallBannerAtTopLeft()
    {
        bannerView.Hide();
    }
    public void HideAdmobSmallBannerAtTopRight()
    {
        bannerView1.Hide();
    }
    public void HideAdmobLargeBannerAtBottomLeft()
    {
        if (bannerViewLeft != null)
        {
            bannerViewLeft.Hide();
        }
    }
    public void HideAdmobLargeBannerAtBottomRight()
    {
        if (bannerViewRight != null)
        {
            bannerViewRight.Hide();
        }
    }

    /// <summary>
    /// Destroys whichever banner bannerView holds, top-left or bottom-centre.
    /// </summary>
    public void DestroyAdmobBannerAtTop()
    {
        bannerView.Destroy();
    }

    public void DestroyAdmobBannerAtBottomLeft()
    {
        bannerViewLeft.Destroy();
    }
    public void DestroyAdmobBannerAtBottomRight()
    {
        bannerViewRight.Destroy();
    }

    /// <summary>
    /// Native express Hide and Destroy helpers; they also require the matching Show method to have
    /// created the view.
    /// </summary>
    public void HideAdmobNativeExpressAdViewAtBottomRight()
    {
        nativeExpressAdViewAtBottomRight.Hide();
    }
    public void DestroyAdmobNativeExpressAtBottomRight()
    {
        nativeExpressAdViewAtBottomRight.Destroy();
    }

    public void HideAdmobNativeExpressAdViewAtBottomLeft()
    {
        nativeExpressAdViewAtBottomLeft.Hide();
    }
    public void DestroyAdmobNativeExpressAdViewAtBottomLeft()
    {
        nativeExpressAdViewAtBottomLeft.Destroy();
    }
    //End of Google admob

    //Start of Unity ads
    public void InitUnityadd(string _unityid)
    {
        // The isInitialized guard makes repeated calls harmless; only the first ID passed is used.
        if (!Advertisement.isInitialized)
            Advertisement.Initialize(_unityid);
    }
    /// <summary>
    /// Shows the default Unity Ads placement when one is ready and does nothing otherwise.
    /// </summary>
    public void ShowUnityAds()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
    /// <summary>
    /// Shows the zoneId placement with HandleShowResult as callback, so the reward depends on the
    /// Finished result.
    /// </summary>
    public void ShowUnityAndApplovinRewardedVideo()
    {
        if (Advertisement.IsReady()) // Check if UnityAds is ready.
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show(zoneId, options);
        }
    }
    //End of unity and apply ads

    //start of heay zap

    public void InitHeyzapAds(string _heyzappid)
    {
        // Starts Heyzap with the given ID and immediately fetches an interstitial so the Heyzap
        // fallbacks have one to show.
        Heyzap.HeyzapAds.Start(_heyzappid, Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZInterstitialAd.Fetch();
    }
    /// <summary>
    /// Shows without checking availability.
    /// </summary>
    public void ShowHeyzapAds()
    {
        Heyzap.HZInterstitialAd.Show();
    }


    //start od facebook ads
    public void LoadFacebookInterstitial()
    {
        // Builds a new Audience Network interstitial on each call and wires its callbacks before
        // LoadAd, so the load event cannot be missed.
        interstitialAd = new AudienceNetwork.InterstitialAd(FacebookInterstitialId);
        interstitialAd.Register(this.gameObject);
        AudienceNetwork.AdSettings.AddTestDevice("YOUR_TEST_DEVICE_ID");

        // The only place isLoaded becomes true; the show paths rely on it instead of querying the
        // ad.
        interstitialAd.InterstitialAdDidLoad = delegate ()
        {
            isLoaded = true;
        };
        interstitialAd.InterstitialAdDidFailWithError = delegate (string error)
        {
        };
        interstitialAd.InterstitialAdWillLogImpression = delegate ()
        {
        };
        interstitialAd.InterstitialAdDidClick = delegate ()
        {
        };
        // Closing an Audience Network interstitial resumes the game flow through the same
        // AdsClosedEvent used by the Google interstitial.
        interstitialAd.InterstitialAdDidClose = delegate ()
        {
            AdsTypeAndDefaultSetting.AdsClosedEvent();
        };

        interstitialAd.LoadAd();


    }
    /// <summary>
    /// Disposes any existing Audience Network banner and creates a new 50-high one that is shown
    /// only after it loads.
    /// </summary>
    public void ShowFacebookBanner()
    {
        if (adView != null)
        {
            adView.Dispose();
        }

        adView = new AudienceNetwork.AdView(FacebookBannerId, AudienceNetwork.AdSize.BANNER_HEIGHT_50);

        adView.Register(this.gameObject);
        AudienceNetwork.AdSettings.AddTestDevice("YOUR_TEST_DEVICE_ID");
        adView.AdViewDidLoad = delegate ()
        {
            // Places the banner 50 units above the value AdUtility.height returns, for example 750
            // when it returns 800, so it sits along the bottom edge.
            adView.Show(AudienceNetwork.Utility.AdUtility.height() - 50);
        };
        adView.AdViewDidFailWithError = delegate (string error)
        {
        };
        adView.AdViewWillLogImpression = delegate ()
        {
        };
        adView.AdViewDidClick = delegate ()
        {
        };
        adView.LoadAd();
    }
    /// <summary>
    /// Disposes rather than hides, so ShowFacebookBanner must be called again to bring a banner
    /// back.
    /// </summary>
    public void HideFacebookBanner()
    {
        if (adView)
        {
            adView.Dispose();
        }
    }
    /// <summary>
    /// Shows the waiting Audience Network interstitial and requests the next one; if none is loaded
    /// it only starts a load.
    /// </summary>
    public void ShowFacebookInterstitial()
    {
        if (isLoaded)
        {

            interstitialAd.Show();
            isLoaded = false;
            LoadFacebookInterstitial();

        }
        else
        {

            LoadFacebookInterstitial();


        }
    }
    //end facebook ads
    void OnDestroy()
    {
        // Releases the Audience Network objects when this component is destroyed.
        if (interstitialAd != null)
        {
            interstitialAd.Dispose();
        }
        if (adView)
        {
            adView.Dispose();
        }
    }
    //end of facebook ads
    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        // Google banner handlers only log; none of them changes game state.
        print("HandleAdLoaded event received");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }


    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }


    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    /// <summary>
    /// Google interstitial handlers; apart from Closed they only log.
    /// </summary>
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: "
                            + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    /// <summary>
    /// Resumes the game after a Google interstitial closes, then loads the next one so the cascades
    /// find one ready.
    /// </summary>
    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        // In the first build scene a close loads the next scene by build index, for example index
        // 0 leads to index 1; in any other scene AdsClosedEvent decides what happens.
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        else
        {
            AdsTypeAndDefaultSetting.AdsClosedEvent();
        }

        LoadAdmobInterstitial();

    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    #region NativeExpress callback handlers

    /// <summary>
    /// Native express handlers only log the SDK events.
    /// </summary>
    public void HandleNativeExpressAdLoaded(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdLoaded event received");
    }

    public void HandleNativeExpresseAdFailedToLoad(object sender,
                                                   AdFailedToLoadEventArgs args)
    {
        print("HandleNativeExpressAdFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleNativeExpressAdOpened(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdOpened event received");
    }


    public void HandleNativeExpressAdClosed(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdClosed event received");
    }


    public void HandleNativeExpressAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdLeftApplication event received");
    }

    #endregion

    #region RewardBasedVideo callback handlers


    /// <summary>
    /// Reward-video handlers; only Closed acts, by requesting another video.
    /// </summary>
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print(
        "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        // Reloading on close keeps one reward video queued for the next ShowAdmobRewardBasedVideo
        // call.
        LoadAdmobRewardBasedVideo();
        print("HandleRewardBasedVideoClosed event received");
    }

    /// <summary>
    /// Logs the reward amount and type only; the Google reward video does not change timer.s or
    /// cashincrement here.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        print(
            "HandleRewardBasedVideoRewarded event received for "
                        + args.Amount.ToString() + " " + args.Type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }

    #endregion

    /// <summary>
    /// Callback for the Unity Ads rewarded zone; only a Finished result grants the reward, while
    /// Skipped and Failed leave all state unchanged.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Adds 100 to timer.s, persists it under highscore and sets cashincrement, the same as
            // the Vungle rewarded path.
            case ShowResult.Finished:

                timer.s += 100f;
                PlayerPrefs.SetFloat("highscore", timer.s);
                cashincrement = true;
                break;
            case ShowResult.Skipped:



                break;
            case ShowResult.Failed:


                break;

        }
    }
    //Vunglevideo rewardbasedvideo

    private void initializeEventHandlers()
    {
        // Subscribes logging and state-tracking lambdas to the static Vungle events; calling this
        // more than once would add duplicate subscribers.
        Vungle.onAdStartedEvent += (placementID) =>
        {
            DebugLog("Ad " + placementID + " is starting!  Pause your game  animation or sound here.");
        };

        /**
         * Callback method for onAdFinished.
         * Called when the playback of an Ad is finished
         *
         * Parameters:
         *     placementID - The placementID of the Ad that finished playing
         *     args        - The details (location, duration, etc.) of a finished Ad
         **/
        Vungle.onAdFinishedEvent += (placementID, args) =>
        {
            DebugLog("Ad finished - placementID " + placementID + ", was call to action clicked:" + args.WasCallToActionClicked + ", is completed view:" + args.IsCompletedView);
        };

        /**
         * Callback method for AdPlayableChanged.
         * Sent when the playable state of an Ad has changed
         *
         * Parameters:
         *     placementID - The placementID of the Ad that playable status has changed
         *     isAdPlayable        - Is the Ad marked as playable
         **/
        Vungle.adPlayableEvent += (placementID, adPlayable) =>
        {
            DebugLog("Ad's playable state has been changed! placementID " + placementID + ". Now: " + adPlayable);
            // The indexer assignment adds an entry if Vungle reports a placement ID that is not
            // already a key.
            placements[placementID] = adPlayable;
        };
        Vungle.onLogEvent += (log) =>
        {
            DebugLog("Log: " + log);
        };
        Vungle.onInitializeEvent += () => {
            // Records that the Vungle SDK finished initializing.
            adInited = true;
            DebugLog("SDK initialized");
        };
    }

    /// <summary>
    /// Writes Vungle messages to the Unity console with a fixed prefix and the current local time.
    /// </summary>
    private void DebugLog(string message)
    {
        Debug.Log("VungleUnitySample " + DateTime.Now + ": " + message);
    }

}
