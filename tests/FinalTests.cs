/*
 * Checks the final scene. After about 1 s, the home, rate and replay buttons sit at fixed local
 * positions, the cloud has moved, and the car view is off the origin. Replay loads 1_Selection,
 * home loads the main menu, and the Chartboost interstitial is shown.
 */
using Xunit;

public class FinalTests
{
    [Fact]
    public void ButtonsSpringInAndLeadHomeOrToAnotherRound()
    {
        string output = Player.Play("level 11_FinalScene", "wait 0.1", "show cloud", "wait 1.1", "show home", "show rate", "show replay",
            "show cloud", "show \"side view car jami color\"", "tap replay replay", "wait 0.1", "level 11_FinalScene", "tap home home", "wait 0.1");
        Assert.Contains("Chartboost: show interstitial at Default", output);
        Assert.Contains("local (0, 0.53, 0)", Player.Shown(output, "home")[0]);
        Assert.Contains("local (-0.87, 0.53, 0)", Player.Shown(output, "rate")[0]);
        Assert.Contains("local (0.86, 0.53, 0)", Player.Shown(output, "replay")[0]);
        // The two cloud samples, 1.1 s apart, differ, so the cloud moves.
        Assert.NotEqual(Player.Shown(output, "cloud")[0], Player.Shown(output, "cloud")[1]);
        Assert.DoesNotContain("position (0, 0, 0)", Player.Shown(output, "side view car jami color")[0]);
        Assert.Contains("level loaded: 1_Selection", output);
        // FindLast takes the last level load of the run, which must be the main menu from home.
        Assert.Equal("level loaded: 0_MainMenu", System.Array.FindLast(Player.Lines(output), l => l.StartsWith("level loaded")));
    }
}
