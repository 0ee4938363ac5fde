/*
 * Checks the pause panel, the level end scene and what its buttons lead to. Levels unlock through
 * the static lvl flags. Pause drops Time.timeScale to 0.01, so a delay of 5 scaled seconds lasts
 * 500 real seconds. A lost level is reached by hitting a traffic car and waiting out the delay
 * before the failcomplete scene. Next loads the following level after 1.5 s, and after level 20 it
 * opens the garage instead.
 */
using UnityEngine;
using Xunit;

public class LevelEndTests
{
    /// <summary>
    /// Hitting a TrafficCar fails the level, and 2.6 s covers the delay before the level end scene.
    /// </summary>
    const string Fail = "\nhit gameplay TrafficCar\nwait 2.6";

    [Fact]
    public void Pause_slows_time_shows_an_ad_and_the_panel_then_resume_restart_home_and_yes()
    {
        var g = new Game();
        g.Do(Game.ToGameplay(1));
        var pause = g.Do("tap mainscript.pause");
        // The scale is 0.01 rather than 0, so scaled timers keep running while the game is paused.
        Assert.Equal(0.01f, Time.timeScale);
        Assert.Contains("ad unity video", pause);
        Assert.Contains("on pausepanel", pause);
        Assert.Contains("off pausepanel", g.Do("tap mainscript.resume"));
        Assert.Equal(1f, Time.timeScale);
        // Restart needs a short wait before gameplay loads again, and it must put the time scale
        // back to 1.
        Assert.Contains("scene gameplay", g.Do("tap mainscript.pause\ntap mainscript.restart\nwait 0.04"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Contains("scene levelselection", g.Do("tap mainscript.pause\ntap mainscript.yes\nwait 0.02"));
        // Returns to gameplay by the normal route, because the steering choice opens gameplay
        // after about 3 s.
        g.Do("tap levelselection.level1\nwait 0.4\ntap controlselection.uibtn\nwait 3.1");
        Assert.Contains("scene Loading", g.Do("tap mainscript.home\nwait 0.02"));
    }

    [Fact]
    public void The_pause_panel_closes_itself_5_scaled_seconds_after_opening_while_Ads_is_0_and_not_otherwise()
    {
        var g = new Game();
        g.Do(Game.ToGameplay(1) + "\ntap mainscript.pause");
        // At a scale of 0.01, 5 scaled seconds are 500 real seconds, so 499 s stays below that and
        // 2 more seconds cross it.
        Assert.DoesNotContain("off pausepanel", g.Do("wait 499"));
        Assert.Contains("off pausepanel", g.Do("wait 2"));
        var kept = new Game();
        // Setting Ads to 1 before gameplay starts should keep the panel open well past the 500 s
        // mark.
        PlayerPrefs.SetInt("Ads", 1);
        kept.Do(Game.ToGameplay(1) + "\ntap mainscript.pause\nwait 510");
        Assert.True(kept.Shown("pausepanel"));
    }

    [Fact]
    public void The_level_end_shows_its_panel_and_an_ad_then_next_opens_the_following_level_after_1_5s()
    {
        var g = new Game();
        var end = g.Do(Game.ToGameplay(1) + Fail + "\nwait 0.02");
        // Keeps only the lines from the failcomplete scene onward, so panels from earlier scenes
        // do not count.
        end = end.GetRange(end.IndexOf("scene failcomplete"), end.Count - end.IndexOf("scene failcomplete"));
        Assert.Contains("on fail", end);
        Assert.DoesNotContain("on complete", end);
        Assert.Contains("ad unity video", end);
        // Each of the four link and ad buttons must give exactly one output line.
        Assert.Equal(4, g.Do("tap failcomplete.rate\ntap failcomplete.zombieAd\ntap failcomplete.mountainAd\ntap failcomplete.urbanAd").Count);
        // 1.48 s and then 0.04 s more put the checks on either side of the 1.5 s delay.
        var next = g.Do("tap failcomplete.next\nwait 1.48");
        Assert.Contains("on loading", next);
        Assert.DoesNotContain("scene gameplay", next);
        var level2 = g.Do("wait 0.04");
        Assert.Contains("scene gameplay", level2);
        Assert.Contains("on level2", level2);
        Assert.Contains("on level2", g.Do(Fail + "\ntap failcomplete.restart\nwait 1.52"));
        Assert.Contains("scene Loading", g.Do(Fail + "\ntap failcomplete.home\nwait 0.02"));
    }

    [Fact]
    public void Next_advances_each_level_to_the_following_one_once_and_after_level_20_opens_the_garage_and_the_complete_panel()
    {
        for (int n = 1; n <= 20; n++)
        {
            var g = new Game();
            // Next is tapped twice to show that the level advances only once. The lines are cut
            // from the last gameplay scene.
            var lines = g.Do(Game.ToGameplay(n) + Fail + "\ntap failcomplete.next\ntap failcomplete.next\nwait 1.6");
            lines = lines.GetRange(lines.LastIndexOf("scene gameplay"), lines.Count - lines.LastIndexOf("scene gameplay"));
            for (int l = 1; l <= 20; l++)
                Assert.True((bool)typeof(levelselection).GetField("lvl" + l).GetValue(null) == (l == n + 1), "after level " + n + ": lvl" + l);
            if (n < 20) Assert.Contains("on level" + (n + 1), lines);
            else
            {
                Assert.Contains("on garage", lines);
                Assert.Contains("on levelcompletepanel", lines);
                // Reaching the end after level 20 opens the garage and the complete panel but
                // leaves levelscomplete false.
                Assert.False(failcomplete.levelscomplete);
            }
        }
    }
}
