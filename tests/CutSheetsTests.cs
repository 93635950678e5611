/*
 * Plays the cut-sheets level for the back, side and front views in turn. Tapping an outline's
 * points in order lights runs of dots. Then moving a laser machine over every numbered dot welds
 * the line. A finished view shows its car view and the popup for the next view. The first test
 * plays all three views after raising progress through level 3. The second checks when the back
 * line counts as finished.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class CutSheetsTests
{
    /// <summary>
    /// Taps the outline's points in order, waiting for each run of dots to light.
    /// </summary>
    static IEnumerable<string> Trace(string message, params (string point, int dots)[] points)
    {
        foreach ((string point, int dots) in points)
        {
            // The argument is the point's first character; for example ("2_2", 15) gives "tap 2_2
            // showSideDots 2".
            yield return "tap " + point + " " + message + " " + point[0];
            // Waits 0.1 s per dot plus 0.2 s; for 15 dots that is 1.7. InvariantCulture keeps a
            // decimal point rather than a comma.
            yield return "wait " + (dots * 0.1 + 0.2).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        yield return "wait 1";
    }

    static IEnumerable<string> Weld(string welder, string dot, int from, int to)
    {
        // Both ends are included: Weld(w, "nod", 1, 3) moves w onto "nod (1)", "nod (2)" and "nod
        // (3)", which is 3 = 3 - 1 + 1 moves.
        return Enumerable.Range(from, to - from + 1).Select(i => "move " + welder + " \"" + dot + " (" + i + ")\"");
    }

    /// <summary>
    /// The back outline has eight points, starting at 2 and ending back at 1, with each point's dot
    /// count.
    /// </summary>
    static readonly string[] back = Trace("showBackDots", ("2", 9), ("3", 11), ("4", 12), ("5", 11), ("6", 9), ("7", 5), ("8", 18), ("1", 4)).ToArray();

    [Fact]
    public void TracedAndWeldedSheetsShowTheCarViewsThenNextRaisesProgress()
    {
        // Tapping 3 before 2 must be refused. After tapping 2, nod (4) is lit at 0.5 s but nod (9)
        // is not; by 1.1 s nod (9) is lit and nod (10) still is not.
        List<string> c = new List<string> { "level 3_MeltingScrap2", "tap nextButton nextLevel", "level 5_CutSheets", "wait 0.1",
            "tap 3 showBackDots 3", "tap 2 showBackDots 2", "wait 0.5", "show \"nod (4)\"", "show \"nod (9)\"", "wait 0.6",
            "show \"nod (9)\"", "show \"nod (10)\"", "show 3" };
        // Skip(2) drops the tap and wait for point 2, which were already issued above.
        c.AddRange(back.Skip(2));
        // Welding starts, stops and starts again. Backlaser is visible and spark1 plays while
        // welding, and Backlaser turns invisible on stop. Then the machine moves onto the
        // unnumbered "nod" before the numbered dots.
        c.AddRange(new[] { "show BackLaserMachiner", "tap weldingButton weldBack", "show Backlaser", "show spark1", "tap weldingButton stop",
            "show Backlaser", "tap weldingButton weldBack", "move BackLaserMachiner nod" });
        c.AddRange(Weld("BackLaserMachiner", "nod", 1, 79));
        c.AddRange(new[] { "wait 4", "show weldingButton", "show backCarView", "show SidePopUp" });
        c.AddRange(Trace("showSideDots", ("2_2", 15), ("3_3", 21), ("4_4", 19), ("1_1", 11)));
        c.Add("tap \"weldingButton (1)\" weldSide");
        c.AddRange(Weld("SideLaserMachiner", "nod_", 1, 66));
        c.AddRange(new[] { "wait 4", "show SideCarView", "show FrontPopUp" });
        c.AddRange(Trace("showFrontDots", ("2__2", 17), ("3__3", 21), ("4__4", 18), ("5__5", 15), ("1__1", 12)));
        c.Add("tap \"weldingButton (2)\" weldFront");
        c.AddRange(Weld("FrontLaserMachine", "nod_1", 1, 83));
        c.AddRange(new[] { "wait 4.5", "show FrontCarView", "show nextButton", "tap nextButton nextLevel", "wait 0.1", "prefs" });
        string output = Player.Play(c.ToArray());

        Assert.Contains("3 is disabled", output);
        Assert.Contains("alpha 1,", Player.Shown(output, "nod (4)")[0]);
        Assert.Contains("alpha 0,", Player.Shown(output, "nod (9)")[0]);
        Assert.Contains("alpha 1,", Player.Shown(output, "nod (9)")[1]);
        Assert.Contains("alpha 0,", Player.Shown(output, "nod (10)")[0]);
        Assert.Contains("button on", Player.Shown(output, "3")[0]);
        Assert.Contains("position (-3.1, -0.83, 0)", Player.Shown(output, "BackLaserMachiner")[0]);
        Assert.Contains("alpha 1,", Player.Shown(output, "Backlaser")[0]);
        Assert.Contains("particles playing", Player.Shown(output, "spark1")[0]);
        Assert.Contains("alpha 0,", Player.Shown(output, "Backlaser")[1]);
        Assert.Contains("active False", Player.Shown(output, "weldingButton")[0]);
        Assert.Contains("alpha 1,", Player.Shown(output, "backCarView")[0]);
        Assert.Contains("position (0.09, -0.04, 0)", Player.Shown(output, "SidePopUp")[0]);
        Assert.Contains("position (0.09, -0.04, 0)", Player.Shown(output, "FrontPopUp")[0]);
        Assert.Contains("position (3.8, -2.55, 0)", Player.Shown(output, "nextButton")[0]);
        // The run must load the AdMob interstitial exactly twice.
        Assert.Equal(2, Player.Lines(output).Count(l => l == "AdMob: load interstitial interstitial-unit (for children: True)"));
        Assert.Contains("Levels 2", output);
    }

    [Fact]
    public void ALineFinishesOnlyAtItsExactCount()
    {
        List<string> c = new List<string> { "level 5_CutSheets", "wait 0.1" };
        c.AddRange(back);
        c.Add("tap weldingButton weldBack");
        c.AddRange(Weld("BackLaserMachiner", "nod", 1, 79));
        // After all 79 numbered dots and a repeat of nod (1), the welding button is still active.
        // Only the move onto "nod" itself finishes the line and hides the button.
        c.AddRange(new[] { "move BackLaserMachiner \"nod (1)\"", "wait 1", "show weldingButton", "move BackLaserMachiner nod", "wait 1", "show weldingButton" });
        string output = Player.Play(c.ToArray());
        Assert.Contains("active True", Player.Shown(output, "weldingButton")[0]);
        Assert.Contains("active False", Player.Shown(output, "weldingButton")[1]);
    }
}
