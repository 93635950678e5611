/*
 * Attaches decorative scripts to new objects and samples them. LoopRotate and Rotation turn their
 * objects, ScrollScript moves its object, bgScrollling prints its X1 offsets, TimeHandler gains a
 * tk2dTextMesh, and BlinkEffect toggles alpha. The test also expects particles playing on
 * "collision" and "partical1", objects it never adds.
 */
using System.Linq;
using Xunit;

public class DecorTests
{
    [Fact]
    public void SpinMoveScrollBlinkAndTheTimersTextMesh()
    {
        // Twenty pairs of a 0.2 s wait and a show sample the blink over 4 s.
        string[] blinks = Enumerable.Repeat(new[] { "wait 0.2", "show blink" }, 20).SelectMany(c => c).ToArray();
        string output = Player.Play(new[] { "add spin LoopRotate", "add turn Rotation", "add scroll ScrollScript", "add bg bgScrollling speed=0.5",
            "add timer TimeHandler", "add blink BlinkEffect", "wait 1", "show spin", "show turn", "show scroll", "show collision", "show partical1",
            "show timer", "wait 1.5" }.Concat(blinks).ToArray());
        // After 1 s, spin sits between -45 and -43 degrees, and turn between -15 and -14.
        Assert.InRange(Player.Angle(Player.Shown(output, "spin")[0]), -45f, -43f);
        Assert.InRange(Player.Angle(Player.Shown(output, "turn")[0]), -15f, -14f);
        Assert.Contains("position (-3, 0, 0)", Player.Shown(output, "scroll")[0]);
        Assert.Contains("particles playing", Player.Shown(output, "collision")[0]);
        Assert.Contains("particles playing", Player.Shown(output, "partical1")[0]);
        Assert.EndsWith("scripts TimeHandler tk2dTextMesh", Player.Shown(output, "timer")[0]);
        // Every "X1 :" line is parsed after its four-character prefix.
        float[] offsets = Player.Lines(output).Where(l => l.StartsWith("X1 :")).Select(l => float.Parse(l.Substring(4), System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        Assert.All(offsets, x => Assert.InRange(x, 0f, 0.9999f));
        // At least one offset is lower than the one before it, so the offset wraps rather than
        // growing past 1.
        Assert.Contains(offsets.Zip(offsets.Skip(1)), p => p.Second < p.First);
        Assert.Contains(Player.Shown(output, "blink"), l => l.Contains("alpha 0,"));
        Assert.Contains(Player.Shown(output, "blink"), l => l.Contains("alpha 1,"));
    }
}
