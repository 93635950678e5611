/*
 * Pumps the first tyre in the tyre scene and checks the Tanki positions, the tyre animators, the
 * needle angle and the next button as tyres are switched.
 */
using Xunit;

public class TyreTests
{
    [Fact]
    public void TwoPumpsFillATyreAndChoosingAFinishedTyreShowsNext()
    {
        // The first fillAir comes before any tyre is chosen and is expected to be refused as
        // disabled.
        string output = Player.Play("level 10_TyreScene", "wait 0.1", "tap Tanki fillAir", "tap \"1 icon\" changeTyre 1", "wait 1.1", "show Tanki",
            "tap Tanki fillAir", "tap Tanki fillAir", "wait 2.2", "show Tanki", "show tyre1_1", "show tyre1_2", "tap Tanki fillAir", "wait 2.2",
            "show Tanki", "show tyre1_2", "show nextButton", "show niddle", "tap \"2 icon\" changeTyre 2", "wait 0.3", "show nextButton", "show tyre1_1",
            "tap \"1 icon\" changeTyre 1", "wait 0.3", "show nextButton", "tap nextButton nextLevel", "wait 0.1");
        Assert.Contains("Tanki is disabled", output);
        Assert.Contains("position (-0.65, -2.35, 0)", Player.Shown(output, "Tanki")[0]);
        Assert.Contains("position (-5.83, -2.35, 0)", Player.Shown(output, "Tanki")[1]);
        Assert.Contains("button on", Player.Shown(output, "Tanki")[1]);
        // After the first two pumps only tyre1_1 animates, and the third pump starts tyre1_2.
        Assert.Contains("animator on", Player.Shown(output, "tyre1_1")[0]);
        Assert.Contains("animator off", Player.Shown(output, "tyre1_2")[0]);
        Assert.Contains("position (-7.35, -2.35, 0)", Player.Shown(output, "Tanki")[2]);
        Assert.Contains("animator on", Player.Shown(output, "tyre1_2")[1]);
        Assert.Contains("position (2.94, -2.55, 0)", Player.Shown(output, "nextButton")[0]);
        Assert.Contains("angle 265", Player.Shown(output, "niddle")[0]);
        // Choosing tyre 2 moves the next button away and hides tyre1_1. Choosing tyre 1 again
        // brings the button back.
        Assert.Contains("position (5.94, -2.55, 0)", Player.Shown(output, "nextButton")[1]);
        Assert.Contains("active False", Player.Shown(output, "tyre1_1")[1]);
        Assert.Contains("position (2.94, -2.55, 0)", Player.Shown(output, "nextButton")[2]);
        Assert.Contains("level loaded: 11_FinalScene", output);
    }
}
