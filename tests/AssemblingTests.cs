/*
 * Checks that the assembling level places car parts in three groups, back, side and front. Each
 * drag moves an object named "<slot> (1)" onto the object named slot. Finishing a group moves
 * chain objects to fixed positions, and the last group brings the next button into place. A drag
 * out of turn prints "can't be dragged". The second test checks that parts placed on an earlier
 * load of the level do not count after it is loaded again.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class AssemblingTests
{
    /// <summary>
    /// For example, "mirror right side" gives: drag "mirror right side (1)" "mirror right side".
    /// Both names are quoted because they contain spaces.
    /// </summary>
    static string Drag(string slot)
    {
        return "drag \"" + slot + " (1)\" \"" + slot + "\"";
    }

    /// <summary>
    /// These names are compared with the level's object names exactly, spacing and case included.
    /// </summary>
    static readonly string[] back = { "back bonut", "back light left side", "back light Righ side", "Back mirror" };
    static readonly string[] side = { "back red light back left side icon", "front  Light right side", "Right side door", "left side door", "mirror right side", "mirror Left side" };
    static readonly string[] front =
    {
        "front view black layer", "Layer 1 copy 4", "Layer 1 copy 2", "front light right side", "front light left side",
        "front view car mirror Right side", "front view car mirror left side", "front lights middel black layer", "front mirror"
    };

    static IEnumerable<string> PlayOut()
    {
        // PlayOut drags the side mirror once before the back group is finished and drags "Layer 1
        // copy 2" once ahead of the front list; the test expects both drags to be refused. Each
        // 3.5 s wait lets a group's finishing moves end before the next show.
        return new[] { "level 6_AssembingScene", "wait 0.1", Drag("mirror right side") }.Concat(back.Select(Drag))
            .Concat(new[] { "wait 3.5", "show chainBack", "show chainSide", "show \"back bonut (1)\"" })
            .Concat(side.Select(Drag)).Concat(new[] { "wait 3.5", "show chainFront", Drag("Layer 1 copy 2") })
            .Concat(front.Select(Drag)).Concat(new[] { "wait 3.5", "show nextButton" });
    }

    [Fact]
    public void ThreeChainsOfPartsThenNextRaisesProgress()
    {
        // Levels 3 and 5 are visited and left through nextButton first, so the final prefs dump
        // can show progress 3 after the assembling level's next.
        string output = Player.Play(new[] { "level 3_MeltingScrap2", "tap nextButton nextLevel", "level 5_CutSheets", "tap nextButton nextLevel" }
            .Concat(PlayOut()).Concat(new[] { "tap nextButton nextLevel", "wait 0.1", "prefs", "show EngineWork" }).ToArray());
        Assert.Contains("mirror right side (1) can't be dragged", output);
        Assert.Contains("position (8.77, 2.09, 0)", Player.Shown(output, "chainBack")[0]);
        Assert.Contains("position (0.7, 2.11, 0)", Player.Shown(output, "chainSide")[0]);
        Assert.Contains("collider off", Player.Shown(output, "back bonut (1)")[0]);
        Assert.Contains("position (0.56, 2.11, 0)", Player.Shown(output, "chainFront")[0]);
        Assert.Contains("Layer 1 copy 2 (1) can't be dragged", output);
        Assert.Contains("position (3.8, -2.55, 0)", Player.Shown(output, "nextButton")[0]);
        Assert.Contains("Levels 3", output);
        Assert.Contains("button on", Player.Shown(output, "EngineWork")[0]);
    }

    [Fact]
    public void TheCountStartsAgainWhenTheLevelIsPlayedAgain()
    {
        // The level is loaded, two of the four back parts are placed, the level is loaded again,
        // and the same two are placed. If the count carried over, chainBack would have moved.
        string[] leftEarly = { "level 6_AssembingScene", "wait 0.1", Drag(back[0]), Drag(back[1]),
            "level 6_AssembingScene", "wait 0.1", Drag(back[0]), Drag(back[1]), "wait 3.5", "show chainBack" };
        // After a full PlayOut, a fresh load with only the back group placed must again move
        // chainSide. That is its second show, index 1.
        string output = Player.Play(leftEarly.Concat(PlayOut()).Concat(new[] { "level 6_AssembingScene", "wait 0.1" }).Concat(back.Select(Drag))
            .Concat(new[] { "wait 3.5", "show chainSide" }).ToArray());
        Assert.DoesNotContain("position (8.77, 2.09, 0)", Player.Shown(output, "chainBack")[0]);
        Assert.Contains("position (3.8, -2.55, 0)", Player.Shown(output, "nextButton")[0]);
        Assert.Contains("position (0.7, 2.11, 0)", Player.Shown(output, "chainSide")[1]);
    }
}
