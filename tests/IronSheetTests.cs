/*
 * Plays the iron-sheet level. A tap on the wall starts grinding with scrap particles, and a second
 * tap during grinding is refused. After 6.1 s the frame layer is stretched to 1.11 in x, and a
 * third tap stops the particles. The crane then carries the filled frame out, DownButton is
 * hidden, and next loads 5_CutSheets.
 */
using Xunit;

public class IronSheetTests
{
    [Fact]
    public void TheWallGrindsThenTheCraneTakesTheFrameOut()
    {
        string output = Player.Play("level 4_IronSheetMaking", "wait 0.1", "tap woal wal", "show scrapParticle", "tap woal wal", "wait 6.1",
            "show FrameLayer1", "tap woal wal", "show scrapParticle", "wait 1.2", "tap DownButton moveDown", "wait 3", "tap UpButton moveUp",
            "wait 2.6", "show fillingFrame", "show pully", "tap ForwardButton moveRight", "wait 5.5", "tap DownButton moveDown", "wait 1.7",
            "tap UpButton moveUp", "wait 1.7", "show FrameLayer_1", "show DownButton", "show nextButton", "wait 1", "tap nextButton nextLevel", "wait 0.1");
        Assert.Contains("particles playing", Player.Shown(output, "scrapParticle")[0]);
        Assert.Contains("woal is disabled", output);
        // FrameLayer1 must be scaled to exactly (1.11, 1, 1) by the time the grinding ends.
        Assert.Contains("scale (1.11, 1, 1)", Player.Shown(output, "FrameLayer1")[0]);
        Assert.Contains("particles stopped", Player.Shown(output, "scrapParticle")[1]);
        Assert.Contains("position (-2.76, 2.58, 0)", Player.Shown(output, "pully")[0]);
        Assert.Contains("position (0, 2.39, 0)", Player.Shown(output, "fillingFrame")[0]);
        Assert.Contains("alpha 1,", Player.Shown(output, "FrameLayer_1")[0]);
        Assert.Contains("active False", Player.Shown(output, "DownButton")[0]);
        Assert.Contains("level loaded: 5_CutSheets", output);
    }
}
