/*
 * Loads the selection level and drives AudioScript.instance with numeric codes, reading "sound
 * started"/"sound stopped" lines from the log. Code 1 plays the button sound, codes 11 to 16 start
 * six effects, and the negative codes stop them. particle() sets one hit particle playing. The
 * second test checks that a sound already playing is not started again.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[Collection("engine")]
public class AudioTests
{
    [Fact]
    public void CodesStartAndStopTheirSoundsAndABurstPlaysOneHit()
    {
        StringWriter log = new StringWriter();
        EngineCollection.Load("1_Selection", log);
        Assert.Contains("sound started: bgClip", log.ToString());
        AudioScript.instance.playMusic(1);
        string[] effects = { "touchDownSound", "spraySound", "busSound", "sparkSound", "drillSound", "airFillSound" };
        // The asserts only require each of the six clips to start and to stop; they do not tie a
        // code to a particular clip.
        for (int code = 11; code <= 16; code++)
            AudioScript.instance.playMusic(code);
        for (int code = -11; code >= -16; code--)
            AudioScript.instance.playMusic(code);
        AudioScript.instance.particle();
        string[] lines = Player.Lines(log.ToString());
        Assert.Contains("sound started: buttonSoundClip", lines);
        Assert.All(effects, clip => Assert.Contains("sound started: " + clip, lines));
        Assert.All(effects, clip => Assert.Contains("sound stopped: " + clip, lines));
        // After particle(), exactly one of Hit_01 to Hit_04 plays.
        Assert.Single(Enumerable.Range(1, 4), i => GameObject.Find("Hit_0" + i).GetComponent<ParticleSystem>().isPlaying);
        // The button sound ends with its one-second clip.
        for (int frame = 0; frame < 60; frame++)
            SceneManager.RunFrame();
        Assert.False(AudioScript.instance.gameObject.GetComponents<AudioSource>().Single(s => s.clip.name == "buttonSoundClip").isPlaying);
    }

    [Fact]
    public void APlayingCheerOrSprayIsNotRestarted()
    {
        StringWriter log = new StringWriter();
        EngineCollection.Load("1_Selection", log);
        // Sixty calls with code 200 in the same frame may start randomSound at most nine times.
        // Most calls therefore find a sound still playing.
        for (int i = 0; i < 60; i++)
            AudioScript.instance.playMusic(200);
        // Code 12 is called twice in one frame and once after a frame has run. The Distinct check
        // below means every started line is unique, so this clip starts only once.
        AudioScript.instance.playMusic(12);
        AudioScript.instance.playMusic(12);
        SceneManager.RunFrame();
        AudioScript.instance.playMusic(12);
        string[] started = Player.Lines(log.ToString()).Where(l => l.StartsWith("sound started: ")).ToArray();
        Assert.InRange(started.Count(l => l.StartsWith("sound started: randomSound")), 1, 9);
        Assert.Equal(started.Length, started.Distinct().Count());
    }
}
