/*
 * Checks the main menu, the level selection screen and the steering choice screen. The checks
 * cover banners, the back-press ad, sound toggling, link buttons, level locks and the RCC steering
 * flags. Most tests open the menu with Game.ToMenu and step through the scenes with short waits.
 * Scenes change about 0.3 s after a button tap, and gameplay starts about 3 s after a steering
 * choice.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// These are the two top banner lines expected whenever the top banners are shown again.
    /// </summary>
    const string TopLeft = "ad banner TopLeft 320x50 shown", TopRight = "ad banner TopRight 320x50 shown";

    [Fact]
    public void Main_menu_entered_muted_shows_the_top_banners_and_the_mute_icon()
    {
        var g = new Game();
        // Mutes the sound, goes to level selection and comes back. No line may report an
        // exception, and the checks only look at lines from the last main menu scene.
        var first = g.Do(Game.ToMenu + "\ntap mainmenu.ToggleMusic\ntap mainmenu.play\nwait 0.4\ntap levelselection.back\nwait 0.1");
        Assert.DoesNotContain(first, l => l.StartsWith("exception"));
        var back = first.GetRange(first.LastIndexOf("scene mainmenu"), first.Count - first.LastIndexOf("scene mainmenu"));
        Assert.Contains(TopLeft, back);
        Assert.Contains(TopRight, back);
        Assert.Contains("on mute", back);
        Assert.True(g.Shown("mute"));
        Assert.False(g.Shown("sound"));
    }

    [Fact]
    public void A_back_press_plays_the_default_placement_once_it_is_loaded()
    {
        var g = new Game();
        g.Do(Game.ToMenu);
        // Leaving settings counts as a back press, which plays the default Vungle placement
        // because it loaded at launch.
        var back = g.Do("tap mainmenu.setting\ntap mainmenu.settingback");
        Assert.Contains("ad vungle " + AdsManager.VungleDefaultId, back);
        Assert.True(g.Shown("menupanel"));
    }

    [Fact]
    public void The_steering_choice_swaps_to_the_small_banners_on_the_next_frame_only()
    {
        var g = new Game();
        g.Do(Game.ToMenu + "\ntap mainmenu.play\nwait 0.4\ntap levelselection.level1\nwait 0.4");
        // Tilt is chosen and 0.2 s pass. Single checks that each top banner line appears exactly
        // once, so the swap happens on one frame and is not repeated on later frames.
        var swap = g.Do("tap controlselection.tilt\nwait 0.2");
        Assert.DoesNotContain(swap, l => l.StartsWith("exception"));
        Assert.Single(swap, TopLeft);
        Assert.Single(swap, TopRight);
    }

    [Fact]
    public void Main_menu_play_settings_exit_sound_and_links()
    {
        var g = new Game();
        g.Do(Game.ToMenu);
        Assert.Contains("on settingpanel", g.Do("tap mainmenu.setting"));
        Assert.Contains("off settingpanel", g.Do("tap mainmenu.settingback"));
        var exit = g.Do("tap mainmenu.exit");
        Assert.Contains("ad unity video", exit);
        Assert.Contains("on exitpanel", exit);
        Assert.Contains("off exitpanel", g.Do("tap mainmenu.no"));
        // The first toggle must show the mute icon before hiding the sound icon, and it sets the
        // volume to 0. The second toggle sets it back to 1.
        Assert.Equal(new[] { "on mute", "off sound" }, g.Do("tap mainmenu.ToggleMusic").FindAll(l => l.EndsWith("mute") || l.EndsWith("sound")));
        Assert.Equal(0, AudioListener.volume);
        Assert.Contains("on sound", g.Do("tap mainmenu.ToggleMusic"));
        Assert.Equal(1, AudioListener.volume);
        // Each of the five link buttons opens one http or https URL.
        Assert.Equal(5, g.Do("tap mainmenu.rate\ntap mainmenu.Moreus\ntap mainmenu.privacypolicy\ntap mainmenu.urbanAd\ntap mainmenu.zombieAd")
                         .FindAll(l => l.StartsWith("url http")).Count);
        // The checks at 0.28 s and 0.32 s put the scene change at about 0.3 s after Play.
        Assert.DoesNotContain("scene levelselection", g.Do("tap mainmenu.play\nwait 0.28"));
        Assert.Contains("scene levelselection", g.Do("wait 0.04"));
        g.Do("tap levelselection.back\nwait 0.02\ntap mainmenu.exit");
        // Confirming exit gives "quit" as the first line of output.
        Assert.Equal("quit", g.Do("tap mainmenu.yes")[0]);
    }

    [Fact]
    public void Level_selection_locks_level_button_back_and_hand_hint()
    {
        var g = new Game();
        // With only l1 saved, level 2 unlocks and its lock is hidden, while lock3 stays shown.
        PlayerPrefs.SetInt("l1", 1);
        var shown = g.Do(Game.ToMenu + "\ntap mainmenu.play\nwait 0.4");
        Assert.DoesNotContain("on lock2", shown);
        Assert.Contains("on lock3", shown);
        // The hand hint is switched on directly, and it must hide itself within 2.3 s.
        g.Find("handarea").SetActive(true);
        Assert.Contains("off handarea", g.Do("wait 2.3"));
        Assert.DoesNotContain("scene controlselection", g.Do("tap levelselection.level2\nwait 0.28"));
        // lvl2 is set at the moment of the tap, before the delayed scene change.
        Assert.True(levelselection.lvl2);
        Assert.Contains("scene controlselection", g.Do("wait 0.04"));
        // Backing out of control selection and then level selection plays the default back-press
        // ad and returns to the main menu.
        var back = g.Do("tap controlselection.back\nwait 0.02\ntap levelselection.back\nwait 0.02");
        Assert.Contains("ad vungle " + AdsManager.VungleDefaultId, back);
        Assert.Contains("scene mainmenu", back);
    }

    [Fact]
    public void Each_saved_level_hides_the_lock_of_the_level_after_it_only()
    {
        for (int n = 1; n <= 19; n++)
        {
            var g = new Game();
            PlayerPrefs.SetInt("l" + n, 1);
            g.Do(Game.ToMenu + "\ntap mainmenu.play\nwait 0.4");
            // For each saved l n, only lock n + 1 is hidden. Lock 1 is not checked, because the
            // loop starts at 2.
            for (int l = 2; l <= 20; l++) Assert.True(g.Shown("lock" + l) == (l != n + 1), "l" + n + " and lock" + l);
        }
    }

    [Fact]
    public void A_steering_choice_sets_the_car_controller_shows_loading_and_opens_gameplay_after_3s()
    {
        var g = new Game();
        g.Do(Game.ToMenu + "\ntap mainmenu.play\nwait 0.4\ntap levelselection.level1\nwait 0.4");
        // Tilt turns on the accelerometer and turns off the wheel. The waits of 2.9 s and then
        // 0.12 s put gameplay at about 3 s.
        var chosen = g.Do("tap controlselection.tilt\nwait 2.9");
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
        Assert.Contains("on loading", chosen);
        Assert.DoesNotContain("scene gameplay", chosen);
        Assert.Contains("scene gameplay", g.Do("wait 0.12"));
    }

    [Fact]
    public void Buttons_and_wheel_set_their_own_pair_of_steering_flags()
    {
        var g = new Game();
        g.Do(Game.ToMenu + "\ntap mainmenu.play\nwait 0.4\ntap levelselection.level1\nwait 0.4");
        g.Do("tap controlselection.steering");
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
        // Choosing buttons after tilt clears both flags, so the choices do not add up.
        g.Do("tap controlselection.tilt\ntap controlselection.uibtn");
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
    }

    [Fact]
    public void The_store_link_button_opens_the_store_page()
    {
        var g = new Game();
        g.Do(Game.ToMenu);
        // The button must produce exactly one line, the store page URL.
        Assert.Equal(new[] { "url https://play.google.com/store/apps/details?id=com.example.cargotruck" }, g.Do("tap ad.truckAd"));
    }
}
