/*
 * Checks that the BgSound object survives a trip to the main menu and that no second copy appears.
 */
using Xunit;

public class MusicTests
{
    [Fact]
    public void TheFirstMusicObjectOutlivesLevelLoadsAndALaterCopyGoes()
    {
        string output = Player.Play("wait 0.1", "tap PlayButton playButton", "wait 0.1", "show BgSound", "prefs", "tap homeButton mainMenu",
            "wait 0.1", "show BgSound");
        // Each prefs prints Levels 0 here, which splits the output at the menu trip.
        string[] levels = output.Split("Levels 0");
        Assert.Single(Player.Shown(levels[0], "BgSound"));
        Assert.Single(Player.Shown(levels[1], "BgSound"));
        Assert.Contains("level loaded: 0_MainMenu", levels[1]);
    }
}
