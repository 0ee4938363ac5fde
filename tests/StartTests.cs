/*
 * Replays the input file for level 1 and checks that the key scenes and panels appear in order,
 * ending with level 2 unlocked. A second test shows that commands naming absent scripts, buttons
 * or objects, and unknown commands, each get one message line while the game keeps running.
 */
using System.IO;
using Xunit;

public class StartTests
{
    [Fact]
    public void The_example_input_plays_level_1_to_the_level_end_and_unlocks_level_2()
    {
        var g = new Game();
        // The path climbs four folders up from the test output directory to reach the play folder.
        var lines = g.Do(File.ReadAllText("../../../../play/level1.txt"));
        int at = 0;
        foreach (var step in new[] { "scene mainmenu", "scene levelselection", "scene controlselection", "scene gameplay", "on servicepanel",
                                     "on locationpanel", "on garage", "on rcccam", "toppoint at (120, 380, -45)", "on parkcamview1",
                                     "on Doffice", "toppoint at (420, 380, 310)", "on dropman1", "scene failcomplete", "on complete", "scene levelselection", "on lock3" })
        {
            // Each search starts where the last match was found, so the steps must appear in this
            // order, though other lines may come between them.
            at = lines.IndexOf(step, at);
            Assert.True(at >= 0, step);
        }
        Assert.DoesNotContain("on lock2", lines.GetRange(lines.LastIndexOf("scene levelselection"), lines.Count - lines.LastIndexOf("scene levelselection")));
        Assert.DoesNotContain(lines, l => l.StartsWith("exception"));
    }

    [Fact]
    public void Commands_naming_something_absent_are_answered_and_the_run_goes_on()
    {
        var g = new Game();
        // Each bad command gives exactly one message, in order.
        Assert.Equal(new[] { "no script gameplay in this scene", "no button for AdInitialization.ShowNextLevel", "no object car in this scene", "unknown command: fly" },
                     g.Do("enter gameplay park\ntap AdInitialization.ShowNextLevel\nmove car 1 2 3\nfly"));
        Assert.Contains("scene mainmenu", g.Do(Game.ToMenu));
    }
}
