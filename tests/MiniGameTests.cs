/*
 * Plays the mini-game level through Player, which starts the game afresh on each call, and checks
 * the printed output. The first test tries parts out of turn and expects them to be refused. It
 * then places all seven parts and expects each one fixed in place and the tyre scene loaded. The
 * second test reloads the level partway through to check that the count of placed parts starts
 * again.
 */
using System.Linq;
using Xunit;

public class MiniGameTests
{
    [Fact]
    public void BackSeatsUnlockTheRestTheFourthUnlocksTheDashboardAllSevenBringNext()
    {
        string[] parts = { "back seats (1)", "Right side seats (1)", "Left side seats (1)", "front mirror (1)", "Dash board (1)", "staring (1)", "gear board (1)" };
        // These are appended after every move, so the last Shown line of each part is its final
        // state.
        string[] shows = System.Array.ConvertAll(parts, part => "show \"" + part + "\"");
        // The moves expected to be refused are right side seats before back seats, staring early,
        // and the dashboard after only three parts are placed.
        string output = Player.Play(new[] { "level 9_MiniGame", "drag \"Right side seats (1)\" \"Right side seats\"",
            "drag \"back seats (1)\" \"back seats\"", "drag \"staring (1)\" staring",
            "drag \"Right side seats (1)\" \"Right side seats\"", "drag \"Left side seats (1)\" \"Left side seats\"", "wait 0.1",
            "drag \"Dash board (1)\" \"Dash board\"", "show \"Dash board (1)\"",
            "drag \"front mirror (1)\" \"front mirror\"", "wait 0.1", "drag \"Dash board (1)\" \"Dash board\"", "wait 1.2",
            "drag \"staring (1)\" staring", "drag \"gear board (1)\" \"gear board\"", "wait 1.2",
            "show nextButton" }.Concat(shows).Append("tap nextButton nextLevel").Append("wait 0.1").ToArray());
        Assert.Contains("Right side seats (1) can't be dragged", output);
        Assert.Contains("staring (1) can't be dragged", output);
        Assert.Contains("Dash board (1) can't be dragged", output);
        Assert.Contains("collider on", Player.Shown(output, "Dash board (1)")[0]);
        foreach (string part in parts)
        {
            // Each part should end with its collider off and with no MiniGameDrag listed.
            Assert.Contains("collider off", Player.Shown(output, part)[^1]);
            Assert.DoesNotContain("MiniGameDrag", Player.Shown(output, part)[^1]);
        }
        Assert.Contains("position (3.8, -2.55, 0)", Player.Shown(output, "nextButton")[0]);
        Assert.Contains("level loaded: 10_TyreScene", output);
    }

    [Fact]
    public void TheCountStartsAgainWhenTheGameIsLeftAndLoadedAgain()
    {
        // Three parts are placed before the reload, but after it only one is, which is not enough
        // for the dashboard.
        string output = Player.Play("level 9_MiniGame", "drag \"back seats (1)\" \"back seats\"",
            "drag \"Right side seats (1)\" \"Right side seats\"", "drag \"Left side seats (1)\" \"Left side seats\"",
            "level 9_MiniGame", "drag \"back seats (1)\" \"back seats\"", "wait 0.1", "drag \"Dash board (1)\" \"Dash board\"");
        Assert.Contains("Dash board (1) can't be dragged", output);
    }
}
