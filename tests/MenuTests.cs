using UnityEngine;
using Xunit;

public class MenuTests
{
    const string TopLeft = "ad banner TopLeft 320x50 shown", TopRight = "ad banner TopRight 320x50 shown";

    [Fact]
    public void Main_menu_entered_muted_shows_the_top_banners_and_the_mute_icon()
    {
        var g = new Game();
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
        var back = g.Do("tap mainmenu.setting\ntap mainmenu.settingback");
        Assert.Contains("ad vungle " + AdsManager.VungleDefaultId, back);
        Assert.True(g.Shown("menupanel"));
    }

    [Fact]
    public void The_steering_choice_swaps_to_the_small_banners_on_the_next_frame_only()
    {
        var g = new Game();
        g.Do(Game.ToMenu + "\ntap mainmenu.play\nwait 0.4\ntap levelselection.level1\nwait 0.4");
        var swap = g.Do("tap controlselection.tilt\nwait 0.2");
        Assert.DoesNotContain(swap, l => l.StartsWith("exception"));
        Assert.Single(swap, TopLeft);
        Assert.Single(swap, TopRight);
    }
}
