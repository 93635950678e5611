/*
 * Plays the engine level after leaving levels 3, 5 and 6 through their next buttons. Each part is
 * armed by its button and then dragged from "<name> (1)" onto its slot. The shows check which
 * buttons are active or on as parts go in. After the water step, the next button comes into place,
 * and progress reaches 4. The second test checks that a part placed before the level is loaded
 * again does not count.
 */
using System.Linq;
using Xunit;

public class EngineTests
{
    [Fact]
    public void PartsThenClipDrillEngineWiresOilAndWater()
    {
        string output = Player.Play("level 3_MeltingScrap2", "tap nextButton nextLevel", "level 5_CutSheets", "tap nextButton nextLevel",
            "level 6_AssembingScene", "tap nextButton nextLevel", "level 7_EngineAssembling", "wait 0.1",
            "drag \"a_c (1)\" a_c", "tap \"a_c button\" ACButton", "tap \"battery button\" batteryButton", "tap \"piples button\" pipeButton",
            "drag \"a_c (1)\" a_c", "drag \"battery (1)\" battery", "wait 0.1", "show \"piples button\"", "drag \"wires (1)\" wires", "wait 0.1",
            "show \"piples button\"", "show \"engine button\"", "show batteryClip",
            "tap batteryClip batteryClipButton", "wait 2.2", "drag gun gunSlot", "wait 1", "show \"engine button\"",
            "tap \"engine button\" engineButton", "drag \"engine (1)\" engine", "wait 0.1", "show \"oil button\"",
            "tap \"current button\" currentButton", "drag \"red wire (1)\" \"red wire\"", "wait 0.1", "show \"oil button\"",
            "drag \"blue wire (1)\" \"blue wire\"", "tap \"oil button\" oilButton", "drag oilBottle oilSlot", "wait 5",
            "tap \"water button\" waterButton", "drag WaterBottle waterSlot", "wait 4", "show nextButton", "wait 2", "show nextButton",
            "tap nextButton nextLevel", "wait 0.1", "prefs");
        // The first drag comes before ACButton is tapped and must be refused.
        Assert.Contains("a_c (1) can't be dragged", output);
        // piples button shows as active after a_c and battery are placed, and as inactive once
        // wires are placed.
        Assert.Contains("active True", Player.Shown(output, "piples button")[0]);
        Assert.Contains("active False", Player.Shown(output, "piples button")[1]);
        Assert.Contains("active True", Player.Shown(output, "engine button")[0]);
        // engine button is active but off until the battery clip and gun steps are done; then it
        // is on.
        Assert.Contains("button off", Player.Shown(output, "engine button")[0]);
        Assert.Contains("button on", Player.Shown(output, "batteryClip")[0]);
        Assert.Contains("button on", Player.Shown(output, "engine button")[1]);
        // oil button is off right after the engine is placed and on after the red wire.
        Assert.Contains("button off", Player.Shown(output, "oil button")[0]);
        Assert.Contains("button on", Player.Shown(output, "oil button")[1]);
        // No tap in the script may land on a disabled button.
        Assert.DoesNotContain("disabled", output);
        // nextButton is not yet in place 4 s after the water drag, but it is 2 s later.
        Assert.DoesNotContain("position (3.8, -2.55, 0)", Player.Shown(output, "nextButton")[0]);
        Assert.Contains("position (3.8, -2.55, 0)", Player.Shown(output, "nextButton")[1]);
        Assert.Contains("Levels 4", output);
    }

    [Fact]
    public void TheCountStartsAgainWhenTheRoomIsLeftAndLoadedAgain()
    {
        string output = Player.Play("level 7_EngineAssembling", "wait 0.1", "tap \"a_c button\" ACButton", "drag \"a_c (1)\" a_c",
            "level 7_EngineAssembling", "wait 0.1", "tap \"a_c button\" ACButton", "tap \"battery button\" batteryButton",
            "tap \"piples button\" pipeButton", "drag \"a_c (1)\" a_c", "drag \"battery (1)\" battery", "wait 0.1", "show \"piples button\"");
        // Only the second load's a_c and battery placements are expected to bring the pipes button
        // up.
        Assert.Contains("active True", Player.Shown(output, "piples button")[0]);
    }
}
