/*
 * Crane tests for both melting levels. The magnet lifts scrap_10 and drops it on the truck, which
 * then drives off. Releasing a move button stops the crane. Buttons tapped out of place are
 * refused. Two full trips fill the burner, and the stove then sets fire and smoke going. Position
 * compares only the world-position part of a shown line.
 */
using System.Linq;
using Xunit;

public class MeltingTests
{
    [Fact]
    public void TheCraneLoadsTheTruckWhichDrivesOff()
    {
        string output = Player.Play("level 2_MeltingScrap", "wait 0.1",
            "tap ForwardButton moveRight", "wait 3.5", "tap DownButton moveDown", "wait 2.5", "tap megnetGreen magnetButton", "wait 1.2",
            "show scrap_10", "show magnet", "tap UpButton moveUp", "wait 1.2", "tap ForwardButton moveRight", "wait 3.2",
            "tap megnetGreen magnetButton", "wait 7", "show truck", "show scrap_10", "show nextButton", "tap nextButton nextLevel", "wait 0.1");
        // While held, scrap_10 sits exactly at the magnet's position; after the drop it sits at
        // the truck's.
        Assert.Equal(Position(Player.Shown(output, "magnet")[0]), Position(Player.Shown(output, "scrap_10")[0]));
        Assert.Equal(Position(Player.Shown(output, "truck")[0]), Position(Player.Shown(output, "scrap_10")[1]));
        Assert.DoesNotContain("position (0, 0, 0)", Player.Shown(output, "truck")[0]);
        Assert.Contains("position (3.8, -2.55, 0)", Player.Shown(output, "nextButton")[0]);
        Assert.Contains("level loaded: 3_MeltingScrap2", output);
    }

    [Fact]
    public void ReleasingACraneButtonPausesTheCraneAndADisabledOneDoesNothing()
    {
        // Down and magnet are tapped before the crane has moved and are refused. Moving right for
        // 1 s and then stopping leaves the crane unchanged a second later. A further 2.4 s of
        // movement reaches (-3.21, -0.51, 0) and enables DownButton.
        string output = Player.Play("level 2_MeltingScrap", "wait 0.1", "tap DownButton moveDown", "tap megnetGreen magnetButton",
            "tap ForwardButton moveRight", "wait 1", "tap ForwardButton stop", "show crane", "wait 1", "show crane",
            "tap ForwardButton moveRight", "wait 2.4", "show crane", "show DownButton");
        Assert.Contains("DownButton is disabled", output);
        Assert.Contains("megnetGreen is disabled", output);
        Assert.Equal(Player.Shown(output, "crane")[0], Player.Shown(output, "crane")[1]);
        Assert.Contains("position (-3.21, -0.51, 0)", Player.Shown(output, "crane")[2]);
        Assert.Contains("button on", Player.Shown(output, "DownButton")[0]);
    }

    [Fact]
    public void TwoTripsFillTheBurnerThenFireAndSmoke()
    {
        // Each trip goes down, switches the magnet on, goes up and right, and switches it off to
        // drop the scrap; moveLeft between trips brings the crane back.
        string[] trip = { "tap DownButton moveDown", "wait 2.5", "tap megnetGreen magnetButton", "wait 1.2", "tap UpButton moveUp", "wait 2.5",
            "tap ForwardButton moveRight", "wait 2.2", "tap megnetGreen magnetButton", "wait 1.2" };
        string output = Player.Play(new[] { "level 3_MeltingScrap2", "wait 0.1" }.Concat(trip)
            .Concat(new[] { "tap BackButton moveLeft", "wait 2.2" }).Concat(trip).Concat(new[]
            {
                "show scrap16", "show burnerpiece", "tap stoveButton stoveButton", "wait 1", "show Fire", "show Smoke1", "wait 2.5",
                "show Smoke1", "show nextButton", "tap nextButton nextLevel", "wait 0.1", "prefs"
            }).ToArray());
        Assert.Contains("position (0, 0, 0)", Player.Shown(output, "scrap16")[0]);
        Assert.Contains("particles playing", Player.Shown(output, "Fire")[0]);
        // Smoke1 is shown twice but must yield just one line, and that line shows particles
        // playing.
        Assert.Single(Player.Shown(output, "Smoke1"));
        Assert.Contains("particles playing", Player.Shown(output, "Smoke1")[0]);
        Assert.Contains("position (3.8, -2.55, 0)", Player.Shown(output, "nextButton")[0]);
        Assert.Contains("level loaded: 1_Selection", output);
        Assert.Contains("Levels 1", output);
    }

    static string Position(string shown)
    {
        // The line must contain ": active True, " or indexing [1] throws. The result is the text
        // between that marker and ", local", such as "position (1, 2, 0)".
        return shown.Split(", local")[0].Split(": active True, ")[1];
    }
}
