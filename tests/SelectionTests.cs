/*
 * Checks the stage-selection screen: which stage buttons are on, which locks are hidden, the
 * loading bar, the interstitial ad, and how saved progress rises. ShowStages adds a show of each
 * stage and of its lock. Open reads the look-th such round and asserts that a lock has alpha 0
 * exactly when its stage button is on.
 */
using System.Linq;
using Xunit;

public class SelectionTests
{
    static readonly string[] stages = { "MeltingScrap", "IronSheetMaking", "CarAssembling", "EngineWork", "PaintAndFinishing" };

    static string[] ShowStages()
    {
        // Locks are numbered from 1, so MeltingScrap pairs with Lock1 and PaintAndFinishing with
        // Lock5.
        return stages.SelectMany(s => new[] { "show " + s, "show Lock" + (System.Array.IndexOf(stages, s) + 1) }).ToArray();
    }

    /// <summary>
    /// The stages whose button is on, and checks that exactly their locks are hidden.
    /// </summary>
    static int Open(string output, int look)
    {
        int open = 0;
        for (int i = 0; i < 5; i++)
        {
            bool on = Player.Shown(output, stages[i])[look].Contains("button on");
            Assert.Equal(on, Player.Shown(output, "Lock" + (i + 1))[look].Contains("alpha 0,"));
            open += on ? 1 : 0;
        }
        return open;
    }

    [Fact]
    public void AnOpenStageLoadsAfterTheBarAndTheAdLockedOnesDoNothing()
    {
        // On a fresh start IronSheetMaking is refused. The MeltingScrap tap starts the loading
        // bar, and after 3 seconds its level should have loaded.
        string output = Player.Play(new[] { "level 1_Selection", "wait 0.1" }.Concat(ShowStages()).Concat(new[]
        {
            "tap IronSheetMaking IronSheetMaking", "tap MeltingScrap MeltingScrap", "wait 1", "show laoding", "show blueBar",
            "show MeltingScrap", "wait 3", "level 1_Selection", "wait 0.1", "tap homeButton mainMenu", "wait 0.1"
        }).ToArray());
        Assert.Equal(1, Open(output, 0));
        Assert.Contains("IronSheetMaking is disabled", output);
        Assert.Contains("active True", Player.Shown(output, "laoding")[0]);
        Assert.DoesNotContain("scale (0,", Player.Shown(output, "blueBar")[0]);
        Assert.Contains("button off", Player.Shown(output, "MeltingScrap")[1]);
        string[] lines = Player.Lines(output);
        // The ad line must come before this stage's level-loaded line, not just anywhere in the
        // output.
        int stage = System.Array.IndexOf(lines, "level loaded: 2_MeltingScrap");
        Assert.Contains("AdMob: show interstitial interstitial-unit", lines.Take(stage));
        Assert.Equal("level loaded: 0_MainMenu", lines.Last(l => l.StartsWith("level loaded")));
    }

    [Fact]
    public void ProgressRisesOnlyFromTheValueJustBelowAndOpensThatManyStages()
    {
        string[] next = { "tap nextButton nextLevel", "wait 0.1", "prefs" };
        string[] selection = new[] { "level 1_Selection", "wait 0.1" }.Concat(ShowStages()).ToArray();
        // Each next prints Levels through prefs. Traced: EngineAssembling at 0 stays 0,
        // MeltingScrap2 raises 0 to 1, AssembingScene at 1 stays 1, CutSheets raises 1 to 2,
        // AssembingScene 2 to 3, EngineAssembling 3 to 4, and MeltingScrap2 at 4 stays 4.
        string output = Player.Play(new[] { "level 7_EngineAssembling", "wait 0.1" }.Concat(next)
            .Concat(new[] { "level 3_MeltingScrap2" }).Concat(next).Concat(selection)
            .Concat(new[] { "level 6_AssembingScene" }).Concat(next)
            .Concat(new[] { "level 5_CutSheets" }).Concat(next).Concat(selection)
            .Concat(new[] { "level 6_AssembingScene" }).Concat(next)
            .Concat(new[] { "level 7_EngineAssembling" }).Concat(next)
            .Concat(new[] { "level 3_MeltingScrap2" }).Concat(next).Concat(selection).ToArray());
        string[] progress = Player.Lines(output).Where(l => l.StartsWith("Levels ")).ToArray();
        Assert.Equal(new[] { "Levels 0", "Levels 1", "Levels 1", "Levels 2", "Levels 3", "Levels 4", "Levels 4" }, progress);
        // Progress values of 1, 2 and 4 open 2, 3 and 5 stages, which is one more than the value.
        Assert.Equal(2, Open(output, 0));
        Assert.Equal(3, Open(output, 1));
        Assert.Equal(5, Open(output, 2));
    }
}
