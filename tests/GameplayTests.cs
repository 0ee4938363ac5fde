/*
 * These tests play level scenarios end to end through typed commands and check the printed lines,
 * the saved prefs and the game's static flags. They cover the call that opens the vehicle panel,
 * unlocking vehicles with cash, picking a place, the pickup and drop-off, and the red-light,
 * collision and fare-distance rules. The Game helpers chain the usual lead-ins, so most tests
 * begin at gameplay, confirmed or driving. Where order matters, lines are compared in sequence;
 * elsewhere only their presence is checked.
 */
using System;
using UnityEngine;
using Xunit;

public class GameplayTests
{
    [Fact]
    public void The_call_trigger_runs_the_levels_caller_then_the_split_view_then_opens_the_vehicle_panel()
    {
        var g = new Game();
        g.Do(Game.ToGameplay(3));
        var call = g.Do("enter level1cube call\nwait 3.6");
        // Lines starting with "on do" or "off do" are dropped, and the rest must come in exactly
        // this order, ending with the service panel.
        Assert.Equal(new[] { "call AudioSource off", "man3 Animator call True", "on mobile3", "on blackpanel", "on mobileman3", "on cam3",
                             "on cameralinesepration", "off blackpanel", "on servicepanel" },
                     call.FindAll(l => !l.StartsWith("on do") && !l.StartsWith("off do")));
        // The trigger cube is gone afterwards, so Find gives no object for it.
        Assert.Null(g.Find("cube"));
    }

    [Fact]
    public void Skip_jumps_from_the_call_to_driving_and_the_call_chain_does_nothing_after_it()
    {
        var g = new Game();
        var skipped = g.Do(Game.ToDriving());
        var after = skipped.GetRange(skipped.IndexOf("off skipbtn"), skipped.Count - skipped.IndexOf("off skipbtn"));
        foreach (var shown in new[] { "on garage", "on ofcdoor", "on toppoint", "on minimapcam", "on rcccam", "on city", "on pickman1", "on parkingplot1" })
            Assert.Contains(shown, skipped);
        // After 30 more seconds none of the later call-chain steps has shown, so the skip ended
        // the chain, and the garage stays up.
        var rest = g.Do("wait 30");
        Assert.DoesNotContain("on man1panel", rest);
        Assert.DoesNotContain("on drivertext2", rest);
        Assert.DoesNotContain("on driverwalk", rest);
        Assert.True(g.Shown("garage"));
        // A second launch waits 30.4 s after confirming, with the black panel up; a skip at that
        // point must still clear it within 3 s.
        var late = new Game();
        late.Do(Game.ToConfirmed("car") + "\nwait 30.4");
        Assert.True(late.Shown("blackpanel"));
        late.Do("tap level1script.skipfunction\nwait 3");
        Assert.False(late.Shown("blackpanel"));
    }

    [Fact]
    public void A_vehicle_is_browsed_unlocked_with_cash_and_kept_alone_by_OK()
    {
        var g = new Game();
        // 650 − 500 gives the 150 asserted below, so the second taxi costs 500, and its unlock is
        // saved under u7.
        PlayerPrefs.SetFloat("highscore", 650);
        g.Do(Game.ToGameplay(1) + "\nenter level1cube call\nwait 3.6\ntap mainscript.taxifunction\ntap mainscript.next");
        Assert.True(g.Shown("taxiimg2") && g.Shown("cl7"));
        Assert.False(g.Shown("selectbtn"));
        var unlock = g.Do("tap mainscript.taxiunlock2");
        Assert.Contains("text highscoretext: 150", unlock);
        Assert.Equal(150, PlayerPrefs.GetFloat("highscore"));
        Assert.Equal(1, PlayerPrefs.GetInt("u7"));
        Assert.False(g.Shown("cl7"));
        // OK keeps only the chosen vehicle shown and sets the static btaxi2 flag on mainscript.
        g.Do("tap mainscript.servicefunctionOK\nwait 0.02");
        Assert.True(mainscript.btaxi2);
        Assert.True(g.Shown("taxi2") && g.Shown("locationpanel"));
        foreach (var other in new[] { "car1", "car2", "car3", "car4", "car5", "auto1", "auto2", "auto3", "taxi1", "taxi3" })
            Assert.False(g.Shown(other), other);
    }

    [Fact]
    public void Unlocking_at_the_price_leaves_nothing_and_below_it_opens_the_cash_panel_and_keeps_the_cash()
    {
        var g = new Game();
        PlayerPrefs.SetFloat("highscore", 1600);
        // Three nexts from carfunction reach the fourth car image, the one locked by cl3 and key
        // u3.
        g.Do(Game.ToGameplay(1) + "\ntap mainscript.carfunction\ntap mainscript.next\ntap mainscript.next\ntap mainscript.next");
        Assert.Contains("text highscoretext: 800", g.Do("tap mainscript.carunlock3"));
        // Tapped twice, the unlock charges twice: 1600 − 800 = 800, then 800 − 800 = 0. A balance
        // equal to the price is therefore still enough.
        Assert.Contains("text highscoretext: 0", g.Do("tap mainscript.carunlock3"));
        Assert.Equal(0, PlayerPrefs.GetFloat("highscore"));
        Assert.Equal(1, PlayerPrefs.GetInt("u3"));
        Assert.False(g.Shown("cl3"));
        // With 0 left, the cl1 unlock opens the cash panel and leaves u1 at 0.
        Assert.Contains("on cashfailpanel", g.Do("tap mainscript.carunlock1"));
        Assert.Equal(0, PlayerPrefs.GetInt("u1"));
        Assert.Equal(0, timer.s);
    }

    [Fact]
    public void Each_vehicle_image_reads_its_own_unlock_key_both_ways()
    {
        var g = new Game();
        // Only the even keys are set, so cl1, cl3, cl5 and cl7 are the locks that should show.
        foreach (var key in new[] { "u2", "u4", "u6", "u8" }) PlayerPrefs.SetInt(key, 1);
        g.Do(Game.ToGameplay(1));
        string[] locks = { "cl1", "cl2", "cl3", "cl4", "cl5", "cl6", "cl7", "cl8" };
        Func<string> shownLock = () => Array.Find(locks, g.Shown) ?? "none";
        var seen = "";
        foreach (var step in new[] { "carfunction", "next", "next", "next", "next", "previous", "previous", "previous",
                                     "autofunction", "next", "next", "previous", "taxifunction", "next", "next", "previous" })
        {
            // Every lock is hidden before each step, so a lock seen afterwards was shown by that
            // step alone.
            foreach (var l in locks) g.Find(l).SetActive(false);
            g.Do("tap mainscript." + step);
            seen += shownLock() + (g.Shown("selectbtn") ? "+ " : "- ");
        }
        // Each list starts on a free image. Its next image reads the odd key (u1 for cars, u5 for
        // autos, u7 for taxis), which is unset, so the lock shows and the select button hides. The
        // image after that reads the even key, which is set, so it gives none with the button.
        // Previous walks back over the same images and keys.
        Assert.Equal("none+ cl1- none+ cl3- none+ cl3- none+ cl1- none+ cl5- none+ cl5- none+ cl7- none+ cl7- ", seen);
    }

    [Fact]
    public void The_address_list_marks_the_office_and_confirm_runs_office_caller_dial_dialogue_and_garage()
    {
        var g = new Game();
        var lines = g.Do(Game.ToConfirmed("car") + "\nwait 32");
        int at = lines.IndexOf("on addresspanel");
        foreach (var step in new[] { "on Poffice", "off locationpanel", "on callman1", "on ofc", "callmanmesh1 SkinnedMeshRenderer on", "on dialsound",
                                     "on attendsound", "on driverpanel", "on man1panel", "on drivertext2", "off man1panel", "on driverwalk", "on garage" })
        {
            // Each step is searched from where the previous one was found, so the steps must
            // appear in this order, after the address panel.
            at = lines.IndexOf(step, at);
            Assert.True(at >= 0, step);
        }
        Assert.True(mainscript.office);
    }

    [Fact]
    public void Each_of_the_21_places_leaves_exactly_its_own_flag_and_marker()
    {
        var g = new Game();
        g.Do(Game.ToGameplay(1) + "\ntap mainscript.dropdownfunction");
        string[] places = { "office", "market", "club", "Ablock", "Bblock", "hotel", "hospital", "Parlimenthouse", "Park", "Parlor", "friendhouse",
                            "constructionsite", "tomb", "bank", "cinema", "school", "seaside", "burgershop", "church", "zoo", "mariagehall" };
        foreach (var place in places)
        {
            // Every marker is shown before each tap, so any marker still shown afterwards must be
            // the tapped place's own.
            foreach (var other in places) g.Find(Marker(other)).SetActive(true);
            // A button name is the place in lower case plus "function", except for the two blocks,
            // which keep their capital (Ablockfunction).
            g.Do("tap mainscript." + (place.EndsWith("block") ? place : place.ToLower()) + "function");
            foreach (var other in places)
            {
                // Each place name is also a public static bool field on mainscript, read here by
                // reflection; only the tapped place's flag may be true.
                Assert.True((bool)typeof(mainscript).GetField(other).GetValue(null) == (other == place), place + " leaves flag " + other);
                Assert.True(g.Shown(Marker(other)) == (other == place), place + " leaves marker " + other);
            }
        }
    }

    static string Marker(string place)
    {
        // A marker is "p" plus the place name, with a capital P only for office and
        // constructionsite (Poffice).
        return place == "office" || place == "constructionsite" ? "P" + place : "p" + place;
    }

    [Fact]
    public void Confirm_without_a_picked_place_prompts_for_one()
    {
        var g = new Game();
        g.Do(Game.ToGameplay(1) + "\nenter level1cube call\nwait 3.6\ntap mainscript.carfunction\ntap mainscript.servicefunctionOK");
        // Confirming with no place picked shows the prompt; the location panel stays up and the
        // office does not open.
        Assert.Contains("on selectloctaion", g.Do("tap mainscript.confirmfuction\nwait 3"));
        Assert.True(g.Shown("locationpanel"));
        Assert.False(g.Shown("ofc"));
        // Opening the dropdown hides the prompt, but without a pick the next confirm prompts
        // again.
        Assert.Contains("off selectloctaion", g.Do("tap mainscript.dropdownfunction"));
        Assert.Contains("on selectloctaion", g.Do("tap mainscript.confirmfuction\nwait 3"));
        Assert.True(g.Shown("locationpanel"));
        Assert.False(g.Shown("ofc"));
    }

    [Fact]
    public void The_walking_driver_of_a_car_opens_its_door_and_driving_starts_with_the_marker_over_the_pickup()
    {
        var g = new Game();
        g.Do(Game.ToConfirmed("car") + "\nwait 32\nmove pickpoint1 50 3 -20");
        Assert.Equal("zee1", g.Find("walkdriverparent").tag);
        var walk = g.Do("enter driverdooropen walkdriverparent\nwait 5.6");
        // The marker sits over the moved pickup point at height 380, so (50, 3, −20) becomes (50,
        // 380, −20).
        foreach (var shown in new[] { "carrightdoor Animator on", "on opendoorsound", "on closedoorsound", "on minimapcam", "on rcccam", "on city", "toppoint at (50, 380, -20)" })
            Assert.Contains(shown, walk);
        // For a car, the seated driver stays hidden, unlike the auto case below.
        Assert.False(g.Shown("driversit1"));
    }

    [Fact]
    public void An_auto_tags_its_walking_driver_for_the_doorless_path_and_seats_its_driver()
    {
        var g = new Game();
        g.Do(Game.ToConfirmed("auto") + "\nwait 32");
        // An auto tags its walking driver zee2 instead of a car's zee1. The door animation is then
        // skipped and the seated driver shows.
        Assert.Equal("zee2", g.Find("walkdriverparent").tag);
        var walk = g.Do("enter driverdooropen walkdriverparent\nwait 3.7");
        Assert.DoesNotContain("carrightdoor Animator on", walk);
        Assert.Contains("on driversit1", walk);
        Assert.Contains("on rcccam", walk);
    }

    [Fact]
    public void The_seated_driver_faces_the_sit1_object_when_shown()
    {
        var g = new Game();
        Assert.Contains("driversit1 faces sit1", g.Do(Game.ToDriving("auto")));
    }

    [Fact]
    public void The_pickup_plays_moves_the_marker_seats_the_passenger_closes_the_door_and_shows_the_destination()
    {
        var g = new Game();
        g.Do(Game.ToDriving() + "\nmove droppointoffice1 310 2 95");
        // Parking at the pickup moves the marker over droppointoffice1, so (310, 2, 95) becomes
        // (310, 380, 95).
        var park = g.Do("enter gameplay park\nwait 1.1");
        foreach (var shown in new[] { "on leftzee", "toppoint at (310, 380, 95)", "on parkcamview1", "pickman1 Animator walk True", "off rcccam" })
            Assert.Contains(shown, park);
        var seated = g.Do("enter driverdooropen pickman\nwait 5.6");
        foreach (var shown in new[] { "on pickmansit1", "carleftdoor Animator on", "on letsgomale", "on rcccam", "on Doffice" })
            Assert.Contains(shown, seated);
        Assert.True(g.Shown("closedoorsound"));
    }

    [Fact]
    public void The_drop_off_plays_fare_voice_exit_and_goodbye_then_the_final_parking_completes_and_saves_the_level()
    {
        var g = new Game();
        g.Do(Game.ToDriving() + "\nenter gameplay park\nwait 1.1\nenter driverdooropen pickman\nwait 5.6\nmove droppointoffice 420 2 310");
        // The drop-off marker now follows droppointoffice, the point moved just before.
        var drop = g.Do("enter gameplay dropfirst\nwait 9");
        foreach (var shown in new[] { "toppoint at (420, 380, 310)", "on rentprice", "on rentsoundboy", "off rentprice", "on dropman1",
                                      "dropman1 faces see1", "on goodbyesoundboy", "off dropman1", "on parkmsg" })
            Assert.Contains(shown, drop);
        Assert.False(gameplay.rentcash);
        // Dropping the passenger does not finish the level: rentcash is cleared, and l1 stays 0
        // until the final parking.
        Assert.Equal(0, PlayerPrefs.GetInt("l1"));
        var end = g.Do("enter gameplay parkdrop\nwait 2.6");
        Assert.Contains("on levelcomplete", end);
        // Only parkdrop saves l1 = 1 and loads the failcomplete scene with its complete panel.
        Assert.Equal(1, PlayerPrefs.GetInt("l1"));
        Assert.Contains("scene failcomplete", end);
        Assert.Contains("on complete", end);
    }

    [Fact]
    public void A_first_red_light_warns_and_a_second_fails_the_level()
    {
        var g = new Game();
        g.Do(Game.ToDriving());
        var first = g.Do("enter gameplay red\nwait 1.6");
        Assert.Contains("on warning", first);
        Assert.Contains("off warning", first);
        // This red comes 1.6 + 9 = 10.6 s after the first one, past the 10.5 s cooldown, so it
        // counts as the second red and fails the level.
        var second = g.Do("wait 9\nenter gameplay red\nwait 2.6");
        Assert.Contains("on rulebraek", second);
        Assert.Contains("scene failcomplete", second);
        Assert.Contains("on fail", second);
    }

    [Fact]
    public void Red_lights_within_the_10_5s_cooldown_or_the_shield_of_a_yellow_are_not_counted()
    {
        var g = new Game();
        g.Do(Game.ToDriving());
        // A red 10.4 s after the last one is still inside the cooldown, so it is ignored.
        Assert.DoesNotContain("on rulebraek", g.Do("enter gameplay red\nwait 10.4\nenter gameplay red\nwait 3"));
        Assert.DoesNotContain("on warning", g.Do("enter gameplay yellow\nwait 10.4\nenter gameplay red"));
        // The extra 0.2 s puts this red 10.6 s after the yellow, outside its shield. Since the
        // opening red was already counted, this one brings the rule-break.
        Assert.Contains("on rulebraek", g.Do("wait 0.2\nenter gameplay red"));
    }

    [Fact]
    public void Hitting_a_traffic_car_freezes_both_cars_and_fails_the_level()
    {
        var g = new Game();
        g.Do(Game.ToDriving());
        var hit = g.Do("hit gameplay TrafficCar\nwait 2.4");
        Assert.Contains("playercar Rigidbody kinematic True", hit);
        Assert.Contains("TrafficCar Rigidbody kinematic True", hit);
        Assert.Contains("on brokenmirror", hit);
        // The fail scene loads between 2.4 and 2.6 s after the hit.
        Assert.DoesNotContain("scene failcomplete", hit);
        Assert.Contains("scene failcomplete", g.Do("wait 0.2"));
        Assert.True(gameplay.fail);
    }

    [Fact]
    public void The_fare_distance_grows_a_thousandth_of_the_way_driven_and_freezes_at_the_drop()
    {
        var g = new Game();
        g.Do(Game.ToDriving() + "\nmove playercar 300 0 400\nwait 0.02");
        var car = g.Script<gameplay>();
        // 0.5 is 500 units, the length of (300, 0, 400), divided by 1000.
        Assert.Equal(0.5f, car.distance, 4);
        // The move to z 1400 adds 1000 units, or 1. Once dropfirst fires, the long move to z 9000
        // adds nothing, leaving 1.5.
        g.Do("move playercar 300 0 1400\nwait 0.02\nenter gameplay dropfirst\nmove playercar 300 0 9000\nwait 0.1");
        Assert.Equal(1.5f, car.distance, 4);
        var placed = new Game();
        // Here the car moves 0.1 s before the usual 3.1 s entry wait ends, and that move adds no
        // distance.
        placed.Do(Game.ToGameplay(1).Replace("wait 3.1", "wait 3") + "\nmove playercar 300 0 400\nwait 0.1");
        Assert.Equal(0f, placed.Script<gameplay>().distance);
    }

    [Fact]
    public void City_on_turns_the_traffic_on_and_leaving_the_garage_makes_it_follow_the_chosen_vehicle()
    {
        var g = new Game();
        g.Do(Game.ToDriving("taxi"));
        Assert.Contains("on trafic", g.Do("enter gameplay cityon"));
        Assert.False(g.Shown("rightzee"));
        var leave = g.Do("enter gameplay garageoff\nwait 0.1");
        Assert.Contains("off garage", leave);
        Assert.Contains("on extraplane", leave);
        // Assert.Single requires exactly one reparenting line, which puts the traffic under taxi1,
        // the taxi picked by the lead-in.
        Assert.Single(leave, "trafic parent taxi1");
    }
}
