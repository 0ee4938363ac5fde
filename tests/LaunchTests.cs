/*
 * Checks the launch sequence and the ad bookkeeping around it, and covers the case where ads are
 * switched off. Each test builds a new Game and drives it with newline-separated commands such as
 * "wait" and "tap", then checks the output lines that Do returns. Some tests also read static ad
 * state and PlayerPrefs. The interstitial network loads must all finish before the 4 s loading ad,
 * which comes just before the main menu. The kind of ad saved in PlayerPrefs is handled once when
 * an interstitial closes and is cleared at the next launch.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class LaunchTests
{
    [Fact]
    public void Launch_hands_trimmed_ids_loads_every_network_shows_the_loading_ad_at_4s_then_the_main_menu()
    {
        var g = new Game();
        // The AdInitialization ids are private instance fields, so they are set by reflection
        // before any time passes. Padded values such as "  inter-id \t" let the asserts below show
        // that the ids reach AdsManager already trimmed.
        var inspector = BindingFlags.Instance | BindingFlags.NonPublic;
        typeof(AdInitialization).GetField("AdmobInterstitialId", inspector).SetValue(g.Script<AdInitialization>(), "  inter-id \t");
        typeof(AdInitialization).GetField("AdmobBannerIdTop", inspector).SetValue(g.Script<AdInitialization>(), " top-id");
        // 3.9 s stops just short of the 4 s mark, so every load should already have happened while
        // the main menu has not yet opened.
        var early = g.Do("wait 3.9");
        Assert.Equal("inter-id", AdsManager.AdmobInterstitialId);
        Assert.Equal("top-id", AdsManager.AdmobBannerIdTop);
        foreach (var load in new[] { "ad load interstitial", "ad load rewarded video", "ad banner TopLeft 320x50 shown", "ad banner TopRight 320x50 shown",
                                     "ad load unity", "ad load heyzap", "ad load facebook interstitial" })
            Assert.Contains(load, early);
        // The Vungle load line carries more text after its prefix, so only the start of the line
        // is matched.
        Assert.Contains(early, l => l.StartsWith("ad load vungle"));
        Assert.DoesNotContain("scene mainmenu", early);
        // The extra 0.2 s crosses 4 s. The interstitial must open and then close exactly once, in
        // that order, before the main menu scene appears.
        var late = g.Do("wait 0.2");
        Assert.Equal(new[] { "ad interstitial opened", "ad interstitial closed" }, late.FindAll(l => l.StartsWith("ad interstitial")));
        Assert.Contains("scene mainmenu", late);
    }

    [Fact]
    public void Without_ads_the_main_menu_opens_at_6s()
    {
        var g = new Game(ads: false);
        // Waiting 5.9 s and then 0.1 s puts the two checks on either side of the 6 s mark.
        Assert.DoesNotContain("scene mainmenu", g.Do("wait 5.9"));
        Assert.Contains("scene mainmenu", g.Do("wait 0.1"));
        Assert.DoesNotContain(g.Lines, l => l.StartsWith("ad interstitial"));
    }

    [Fact]
    public void Default_setting_at_launch_clears_the_kind_of_ad_a_former_run_left_unclosed()
    {
        var first = new Game();
        first.Do(Game.ToGameplay(1));
        // The level-fail ask saves the levelFailed kind, and no wait follows it, so the
        // interstitial stays open and the kind remains in PlayerPrefs.
        first.Do("tap AdShow.ShowLevelPause\ntap AdShow.ShowLevelPause\ntap AdShow.ShowLevelPause\ntap AdShow.ShowLevelfail");
        Assert.Equal(AdsTypeAndDefaultSetting.levelFailed, PlayerPrefs.GetString(AdsTypeAndDefaultSetting.playerprefkey));
        // The second game starts from the first run's prefs. 0.02 s is enough for the launch
        // default setting to reset the key to an empty string.
        new Game(prefs: first.Prefs).Do("wait 0.02");
        Assert.Equal("", PlayerPrefs.GetString(AdsTypeAndDefaultSetting.playerprefkey));
    }

    [Fact]
    public void An_interstitial_closing_deals_once_with_the_kind_saved_when_it_was_shown()
    {
        var g = new Game();
        g.Do(Game.ToGameplay(1));
        // Unity Ads, then the two Vungle placements, are used up by the first three asks.
        var shown = g.Do("tap AdShow.ShowLevelPause\ntap AdShow.ShowLevelPause\ntap AdShow.ShowLevelPause\ntap AdShow.ShowLevelfail");
        Assert.Contains("ad interstitial opened", shown);
        // While the interstitial is still open, the saved kind has not been acted on yet.
        Assert.False(AdsTypeAndDefaultSetting.islevelFailed);
        Assert.Contains("ad interstitial closed", g.Do("wait 0.04"));
        Assert.True(AdsTypeAndDefaultSetting.islevelFailed);
        Assert.Equal("", PlayerPrefs.GetString(AdsTypeAndDefaultSetting.playerprefkey));
    }

    [Fact]
    public void With_no_ad_to_be_had_the_level_failed_and_back_press_checks_still_mark_the_failed_level()
    {
        var g = new Game(ads: false);
        g.Do(Game.ToGameplay(1));
        g.Do("tap AdShow.ShowLevelfail");
        Assert.True(AdsTypeAndDefaultSetting.islevelFailed);
        // The flag is reset so that the direct back-press call shows, on its own, that it marks
        // the failed level.
        AdsTypeAndDefaultSetting.islevelFailed = false;
        AdsManager.Instance.ShowBackPressAds(AdsTypeAndDefaultSetting.levelFailed);
        Assert.True(AdsTypeAndDefaultSetting.islevelFailed);
    }

    [Fact]
    public void With_no_rewarded_video_anywhere_the_free_coins_screen_opens()
    {
        var g = new Game(ads: false);
        g.Do(Game.ToGameplay(1));
        g.Do("tap AdShow.ShowvungleVunglerewarded");
        // When ads are off the rewarded tap has nothing to play, so after a short wait the free
        // coins panel opens instead.
        Assert.Contains("on freecoinspanel", g.Do("wait 0.02"));
    }
}
