/*
 * Two test classes check which ad and store lines the game prints. AdsTests replays one scripted
 * run of the game through Player.Play. The run goes from the main menu, through the first stage
 * and the paint scene, to the final scene. Then it reads the printed lines in order.
 * ExitDialogTests loads the main menu directly, sets the exit-dialog flag on GameManager.Instance,
 * and calls TsAdsManager itself.
 */
using System.IO;
using System.Linq;
using Xunit;

public class AdsTests
{
    [Fact]
    public void SetUpOnceThenAnAdBeforeEachStageAndAtTheEnd()
    {
        string output = Player.Play("wait 0.1", "level 0_MainMenu", "wait 0.1", "tap PlayButton playButton", "wait 0.1",
            "tap MeltingScrap MeltingScrap", "wait 4", "level 8_PaintScene", "wait 0.1", "tap nextButton2 nextLevel", "wait 0.1",
            "level 11_FinalScene", "wait 0.1");
        string[] lines = Player.Lines(output);
        // Assert.Single means each setup line is printed exactly once over the whole run, although
        // several levels load.
        Assert.Single(lines, l => l == "AdMob: load banner banner-unit (SmartBanner, Top, for children: True)");
        Assert.Single(lines, l => l == "AdMob: show banner banner-unit (Top)");
        Assert.Single(lines, l => l == "AdMob: load interstitial interstitial-unit (for children: True)");
        Assert.Single(lines, l => l == "Unity Ads: initialize unity-game");
        Assert.Single(lines, l => l == "Chartboost: cache interstitial at Default");
        int stage = System.Array.IndexOf(lines, "level loaded: 2_MeltingScrap");
        // Take(stage) keeps only lines printed before 2_MeltingScrap loads, so the last AdMob line
        // before that stage must be the interstitial show.
        Assert.Equal("AdMob: show interstitial interstitial-unit", lines.Take(stage).Last(l => l.StartsWith("AdMob")));
        int mini = System.Array.IndexOf(lines, "level loaded: 9_MiniGame");
        // TakeLast(2) pins the order before the mini game: Unity Ads is asked first and answers
        // no, and only then is the AdMob interstitial shown.
        Assert.Equal(new[] { "Unity Ads: is an ad ready? no", "AdMob: show interstitial interstitial-unit" },
            lines.Take(mini).Where(l => l.StartsWith("AdMob") || l.StartsWith("Unity Ads")).TakeLast(2));
        Assert.Contains("Chartboost: show interstitial at Default", lines.Skip(System.Array.IndexOf(lines, "level loaded: 11_FinalScene")));
    }
}

[Collection("engine")]
public class ExitDialogTests
{
    [Fact]
    public void NothingOpensWhileTheExitDialogIsUp()
    {
        StringWriter log = new StringWriter();
        EngineCollection.Load("0_MainMenu", log);
        // While the flag is set, neither RateUs nor LoadMoreFun may print an OpenURL line. Only
        // the RateUs call after the flag is cleared prints one, which makes exactly one.
        GameManager.Instance.b_ExitDialogEnable = true;
        TsAdsManager.RateUs();
        TsAdsManager.LoadMoreFun();
        GameManager.Instance.b_ExitDialogEnable = false;
        TsAdsManager.RateUs();
        Assert.Single(Player.Lines(log.ToString()), l => l.StartsWith("OpenURL"));
    }
}
