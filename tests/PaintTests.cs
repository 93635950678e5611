/*
 * Paints the car's faces in the paint scene and checks fill alphas, particles, cheer sounds and
 * the side colour carried into the tyre scene. Cheers counts randomSound starts in one slice of
 * output, using the prefs marks as dividers. The timed waits between marks therefore decide which
 * slice a cheer lands in.
 */
using System.Linq;
using Xunit;

public class PaintTests
{
    /// <summary>
    /// The cheers that started between two marks (each `prefs` prints a mark).
    /// </summary>
    static int Cheers(string output, int mark)
    {
        // Slice 0 comes before the first prefs, and slice n lies between the nth mark and the next
        // one.
        string[] part = output.Split("Levels 0")[mark].Split('\n');
        return part.Count(l => l.StartsWith("sound started: randomSound"));
    }

    [Fact]
    public void EachFacePaintedInItsGunsColourThenNext()
    {
        // Side button 1 is tapped while the back face is still up and is expected to be missing.
        string output = Player.Play("level 8_PaintScene", "wait 0.1", "tap \"side button 1\" paintGun 1", "tap \"back button 2\" paintGun 2",
            "drag paintGunOrange backGrey", "wait 2", "show backOrange", "show particleOrange", "wait 2.2", "show backOrange", "show particleOrange",
            "wait 1.1", "show nextButton", "tap nextButton sideFrameComeUp", "wait 0.5", "show paintGunOrange",
            "tap \"side button 3\" paintGun 3", "drag paintGunRed sideGrey", "wait 4.5", "show sideRed", "tap nextButton1 frontFrameComeUp", "wait 0.5",
            "tap \"front button 4\" paintGun 4", "drag paintGunGreen frontGrey", "wait 4.5", "show frontGreen", "tap nextButton2 nextLevel", "wait 0.1");
        Assert.Contains("side button 1 is not found", output);
        // The trailing comma pins the exact value, so a printed 0.55 would not match.
        Assert.Contains("alpha 0.5,", Player.Shown(output, "backOrange")[0]);
        Assert.Contains("particles playing", Player.Shown(output, "particleOrange")[0]);
        Assert.Contains("alpha 1.005,", Player.Shown(output, "backOrange")[1]);
        Assert.Contains("particles stopped", Player.Shown(output, "particleOrange")[1]);
        Assert.DoesNotContain("position (0, 0, 0)", Player.Shown(output, "nextButton")[0]);
        Assert.Contains("active False", Player.Shown(output, "paintGunOrange")[0]);
        Assert.Contains("alpha 1.005,", Player.Shown(output, "sideRed")[0]);
        Assert.Contains("alpha 1.005,", Player.Shown(output, "frontGreen")[0]);
        Assert.Contains("level loaded: 9_MiniGame", output);
    }

    [Fact]
    public void AFillCheersOnceANewPickClearsTheFaceAndOnlyTheSideColourIsKept()
    {
        // Marks fall 3, 4.5 and 6.5 seconds after the orange drag, so its one cheer is due in
        // slice 1 and none in slice 2. The purple fill gets marks at 3 and 4.5 seconds and its
        // cheer in slice 4.
        string output = Player.Play("level 8_PaintScene", "wait 0.1", "tap \"back button 2\" paintGun 2", "drag paintGunOrange backGrey",
            "wait 3", "prefs", "wait 1.5", "prefs", "wait 2", "prefs", "tap \"back button 1\" paintGun 1", "show backOrange",
            "drag paintGunPurple backGrey", "wait 3", "prefs", "wait 1.5", "prefs",
            "tap nextButton sideFrameComeUp", "tap \"side button 3\" paintGun 3", "tap nextButton1 frontFrameComeUp", "tap \"front button 4\" paintGun 4",
            "level 10_TyreScene", "wait 0.1", "show sideCar1", "show sideCar2", "show sideCar3", "show sideCar4");
        Assert.Equal(1, Cheers(output, 1));
        Assert.Equal(0, Cheers(output, 2));
        Assert.Contains("alpha 0,", Player.Shown(output, "backOrange")[0]);
        Assert.Equal(1, Cheers(output, 4));
        // Only sideCar3, matching the side button 3 pick, is expected to have alpha 1.
        Assert.Equal(new[] { "0", "0", "1", "0" }, Enumerable.Range(1, 4).Select(i => Player.Shown(output, "sideCar" + i)[0].Split("alpha ")[1].Split(',')[0]));
    }
}
