/*
 * Checks the main menu. After 1.5 s the Play button has sprung into place, and the buttons and
 * title carry their effect scripts and one iTween. A second Play tap is refused, and Play loads
 * 1_Selection. Rate-us and more-games open store URLs.
 */
using System.Linq;
using Xunit;

public class MenuTests
{
    [Fact]
    public void IntroSpringsInThenPlayLoadsTheSelection()
    {
        string output = Player.Play("wait 1.5", "show PlayButton", "show RateUsButton", "show titleText",
            "tap PlayButton playButton", "tap PlayButton playButton", "wait 0.1");
        Assert.Contains("position (0.73, -0.67, 0)", Player.Shown(output, "PlayButton")[0]);
        Assert.EndsWith("scripts ButtonEffect iTween", Player.Shown(output, "PlayButton")[0]);
        Assert.EndsWith("scripts ButtonEffect iTween", Player.Shown(output, "RateUsButton")[0]);
        Assert.EndsWith("scripts DownArrowEffect iTween", Player.Shown(output, "titleText")[0]);
        Assert.Contains("PlayButton is disabled", output);
        Assert.Contains("level loaded: 1_Selection", output);
    }

    [Fact]
    public void RateUsAndMoreGamesOpenTheStore()
    {
        string output = Player.Play("wait 0.1", "tap RateUsButton RateUsButton", "tap moreButton moreFun",
            "level 11_FinalScene", "wait 0.1", "tap rate rateUs");
        // RateUsButton on the menu and rate on the final scene open the same details URL, so it
        // appears twice.
        Assert.Equal(2, Player.Lines(output).Count(l => l == "OpenURL market://details?id=com.example.carfactory"));
        Assert.Contains("OpenURL market://search?q=pub:Example Publisher A", output);
    }
}
