/*
 * These tests drive whole launches through typed commands and check the ad flows: what each ad
 * button prints, which network each fallback chain reaches in turn, and how rewards change the
 * saved highscore and its text. Each Game starts with an empty prefs file, so highscore reads 0
 * unless set first. Lines starting with "ad load" are requests, not shows, so they are filtered
 * out wherever only shown ads are compared.
 */
using UnityEngine;
using Xunit;

public class AdTests
{
    [Fact]
    public void A_rewarded_video_gives_100_cash_saved_and_shown()
    {
        var g = new Game();
        // This is set after the launch but before the menus, so 250 + 100 gives the 350 checked
        // below.
        PlayerPrefs.SetFloat("highscore", 250);
        g.Do(Game.ToGameplay(1) + "\ntap mainscript.adshowpanel");
        Assert.Contains("ad vungle " + AdsManager.VungleRewardedId, g.Do("tap AdShow.ShowvungleVunglerewarded"));
        // The saved value is already 350 when the tap's lines return, but the highscore text
        // prints only after a further 0.02 s.
        Assert.Equal(350, PlayerPrefs.GetFloat("highscore"));
        Assert.Contains("text highscoretext: 350", g.Do("wait 0.02"));
    }

    [Fact]
    public void The_rewarded_video_falls_back_from_Vungle_to_Unity_Ads_paid_when_finished_then_to_free_coins()
    {
        var g = new Game();
        g.Do(Game.ToGameplay(1));
        // The first tap spends the Vungle rewarded placement, which the stub removes from the
        // playable set when it plays, so the second tap falls back to Unity Ads.
        var asks = g.Do("tap AdShow.ShowvungleVunglerewarded\ntap AdShow.ShowvungleVunglerewarded");
        Assert.Contains("ad unity rewardedVideo", asks);
        Assert.Equal(100, timer.s);
        g.Do("tap AdShow.ShowvungleVunglerewarded");
        // The third tap does not open the free-coins panel within the tap itself, only after the
        // wait below.
        Assert.False(g.Shown("freecoinspanel"));
        var after = g.Do("wait 0.04");
        // With nothing set the highscore starts at 0, so 200 is two paid rewards of 100: the
        // Vungle view and the finished Unity video.
        Assert.Equal(200, PlayerPrefs.GetFloat("highscore"));
        Assert.Contains("text highscoretext: 200", after);
        Assert.Contains("on freecoinspanel", after);
    }

    [Fact]
    public void The_ad_buttons_show_banners_in_four_corners_and_each_network()
    {
        var g = new Game();
        g.Do(Game.ToGameplay(1) + "\nwait 0.1");
        var shown = g.Do("tap AdShow.ShowAdmobLargeBannerAtLeft\ntap AdShow.ShowAdmobLargeBannerAtRight\ntap AdShow.ShowAdmobsmallBannerAtLeft\n" +
                         "tap AdShow.ShowAdmobsmallBannerAtRight\ntap AdShow.ShowAdmobNativeExpressAdViewAtAtBottomLeft\ntap AdShow.ShowFacebookBanner\nwait 0.02\n" +
                         "tap AdShow.ShowInterstitial\ntap AdShow.ShowUnity\ntap AdShow.ShowHeyzapAds\ntap AdShow.ShowFacebookInterstitial\nwait 0.1");
        foreach (var ad in new[] { "ad banner BottomLeft 300x250 shown", "ad banner BottomRight 300x250 shown", "ad banner TopLeft 320x50 shown",
                                   "ad banner TopRight 320x50 shown", "ad native BottomLeft 280x250 shown", "ad facebook banner BANNER_HEIGHT_50 shown at y 1030",
                                   "ad interstitial opened", "ad unity video", "ad heyzap interstitial", "ad facebook interstitial opened" })
            Assert.Contains(ad, shown);
        // No line starting with "scene" appears, so none of these taps loads a scene.
        Assert.DoesNotContain(shown, l => l.StartsWith("scene"));
        var hidden = g.Do("tap AdShow.HideAdmobLargeBannerAtLeft\ntap AdShow.HideAdmobsmallBannerAtRight\ntap AdShow.HideFacebookBanner");
        Assert.Equal(new[] { "ad banner BottomLeft 300x250 hidden", "ad banner TopRight 320x50 hidden", "ad facebook banner BANNER_HEIGHT_50 hidden" }, hidden);
        // GetRange(1, 1) keeps only the second ad line printed by the two taps, and that line must
        // be a fresh interstitial load.
        Assert.Equal(new[] { "ad load interstitial" }, g.Do("tap AdShow.ShowInterstitial\ntap AdShow.ShowInterstitial").FindAll(l => l.StartsWith("ad")).GetRange(1, 1));
    }

    [Fact]
    public void The_pause_complete_and_quit_chain_tries_Unity_Vungle_default_Vungle_interstitial_AdMob_Facebook_then_Heyzap()
    {
        var g = new Game();
        g.Do(Game.ToGameplay(1) + "\nwait 0.1");
        // Each of the six taps reaches one network, the next in the chain, in the order asserted
        // below.
        var chain = g.Do("tap AdShow.ShowLevelPause\ntap AdShow.ShowLevelPause\ntap AdShow.ShowLevelPause\n" +
                         "tap AdShow.ShowLevelPause\ntap AdShow.ShowLevelPause\ntap AdShow.ShowLevelPause");
        Assert.Equal(new[] { "ad unity video", "ad vungle " + AdsManager.VungleDefaultId, "ad vungle " + AdsManager.VungleInterstitalId,
                             "ad interstitial opened", "ad facebook interstitial opened", "ad heyzap interstitial" },
                     chain.FindAll(l => l.StartsWith("ad") && !l.StartsWith("ad load")));
    }

    [Fact]
    public void The_back_press_tries_the_two_Vungle_placements_then_the_AdMob_interstitial_and_with_no_ads_shows_none()
    {
        var g = new Game();
        g.Do(Game.ToMenu);
        var chain = g.Do("tap mainmenu.settingback\ntap mainmenu.settingback\ntap mainmenu.settingback");
        Assert.Equal(new[] { "ad vungle " + AdsManager.VungleDefaultId, "ad vungle " + AdsManager.VungleInterstitalId, "ad interstitial opened" },
                     chain.FindAll(l => l.StartsWith("ad") && !l.StartsWith("ad load")));
        // With ads: false, ADS_NO_FILL is set, so no placement becomes playable. The back press
        // must then print no exception and no shown ad, and the menu panel must stay up.
        var none = new Game(ads: false);
        var lines = none.Do(Game.ToMenu + "\ntap mainmenu.settingback\nwait 0.1");
        Assert.DoesNotContain(lines, l => l.StartsWith("exception") || l.StartsWith("ad") && !l.StartsWith("ad load"));
        Assert.True(none.Shown("menupanel"));
    }
}
