using Xunit;

public class MiniGameTests
{
    [Fact]
    public void SeatsUnlockTheRestTheFourthUnlocksTheDashboardAllSevenBringNext()
    {
        string output = Player.Play("level 9_MiniGame", "wait 0.1", "drag \"Dash board (1)\" \"Dash board\"",
            "drag \"Right side seats (1)\" \"Right side seats\"", "drag \"staring (1)\" staring", "drag \"gear board (1)\" \"gear board\"",
            "drag \"back seats (1)\" \"back seats\"", "wait 0.1", "drag \"Dash board (1)\" \"Dash board\"", "show \"Dash board (1)\"",
            "drag \"Right side seats (1)\" \"Right side seats\"", "wait 0.1", "drag \"Dash board (1)\" \"Dash board\"", "show \"Dash board (1)\"",
            "drag \"Left side seats (1)\" \"Left side seats\"", "wait 1.2", "show nextButton",
            "drag \"front mirror (1)\" \"front mirror\"", "wait 1.2", "show nextButton", "tap nextButton nextLevel", "wait 0.1");
        Assert.Contains("Right side seats (1) can't be dragged", output);
        Assert.Contains("Dash board (1) can't be dragged", output);
        Assert.Contains("collider on", Player.Shown(output, "Dash board (1)")[0]);
        Assert.Contains("collider off", Player.Shown(output, "Dash board (1)")[1]);
        Assert.Single(Player.Shown(output, "nextButton"));
        Assert.Contains("position (3.8, -2.55, 0)", Player.Shown(output, "nextButton")[0]);
        Assert.Contains("level loaded: 10_TyreScene", output);
    }
}
