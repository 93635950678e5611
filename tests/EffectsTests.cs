/*
 * Samples effect scripts on new objects at set times. It also checks that the melting level's down
 * arrow moves with a single fresh bob tween. SlideTests runs an iTween rotation on the main menu's
 * slide and checks that its completion sets SlideEffect.isSlideEffectDone.
 */
using System.Linq;
using Xunit;

public class EffectsTests
{
    [Fact]
    public void PointersBobAndNudgeButtonsPulseAndSwing()
    {
        string output = Player.Play("add bob DownArrowEffect", "add nudge LeftArrowEffect", "add pulse ArrowEffect", "add swing ButtonEffect",
            "add \"wires (1)\" ScaleBtnEffect", "add other ScaleBtnEffect", "wait 0.22", "show pulse", "show swing", "wait 0.28",
            "show bob", "show nudge", "show \"wires (1)\"", "show other", "wait 0.52", "show bob");
        // At 0.22 s, pulse is scaled to (0.98, 1, 1) and swing is turned between -5 and -3.5
        // degrees.
        Assert.Contains("scale (0.98, 1, 1)", Player.Shown(output, "pulse")[0]);
        Assert.InRange(Player.Angle(Player.Shown(output, "swing")[0]), -5f, -3.5f);
        Assert.Contains("position (0, -0.2, 0)", Player.Shown(output, "bob")[0]);
        Assert.Contains("position (0.03, 0, 0)", Player.Shown(output, "nudge")[0]);
        // Two objects with the same ScaleBtnEffect end at different scales: "wires (1)" at 0.5,
        // the other at 1.1.
        Assert.Contains("scale (0.5, 0.5, 1)", Player.Shown(output, "wires (1)")[0]);
        Assert.Contains("scale (1.1, 1.1, 1)", Player.Shown(output, "other")[0]);
        // At 1.02 s, bob is back at the origin after being 0.2 below it at 0.5 s.
        Assert.Contains("position (0, 0, 0)", Player.Shown(output, "bob")[1]);
    }

    [Fact]
    public void DownArrowMovesThePointerWithOneFreshBob()
    {
        // The crane moves right and then down; indicator1's local y goes from -2.x to -1.x.
        string output = Player.Play("level 2_MeltingScrap", "wait 0.1", "tap ForwardButton moveRight", "wait 3.5", "show indicator1",
            "tap DownButton moveDown", "wait 2.5", "show indicator1");
        foreach (string shown in Player.Shown(output, "indicator1"))
        {
            // Each sample must end with "DownArrowEffect iTween", so only one iTween follows the
            // arrow effect at either sample.
            Assert.EndsWith("scripts DownArrowEffect iTween", shown);
            Assert.Contains("alpha 1,", shown);
        }
        Assert.Contains("local (-3.86, -2.", Player.Shown(output, "indicator1")[0]);
        Assert.Contains("local (-3.86, -1.", Player.Shown(output, "indicator1")[1]);
    }
}

[Collection("engine")]
public class SlideTests
{
    [Fact]
    public void TheSlidesTurnEndingMarksItDone()
    {
        EngineCollection.Load("0_MainMenu", new System.IO.StringWriter());
        UnityEngine.GameObject slide = UnityEngine.GameObject.Find("slide");
        slide.AddComponent(typeof(SlideEffect));
        // The flag is static and shared by every test in the process, so it is cleared before the
        // turn starts.
        SlideEffect.isSlideEffectDone = false;
        iTween.RotateTo(slide, iTween.Hash("z", 90f, "time", 0.1f, "onComplete", "rotateDone", "onCompleteTarget", slide));
        // Ten frames run before the flag is read, giving the 0.1 s turn time to end and call
        // rotateDone on the slide.
        for (int i = 0; i < 10; i++)
            UnityEngine.SceneManagement.SceneManager.RunFrame();
        Assert.True(SlideEffect.isSlideEffectDone);
    }
}
