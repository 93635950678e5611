using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

/// <summary>
/// Plays the game as a player does: Play started afresh, fed typed commands, its output read back.
/// </summary>
static class Player
{
    public static string Play(params string[] commands)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(System.AppContext.BaseDirectory, "Play.dll") + "\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false
        };
        using (Process play = Process.Start(start))
        {
            foreach (string command in commands)
                play.StandardInput.WriteLine(command);
            play.StandardInput.Close();
            string output = play.StandardOutput.ReadToEnd();
            play.WaitForExit();
            return output;
        }
    }

    /// <summary>
    /// The lines `show NAME` printed, in order.
    /// </summary>
    public static List<string> Shown(string output, string name)
    {
        return Lines(output).Where(l => l.StartsWith(name + ": active ")).ToList();
    }

    public static float Angle(string shown)
    {
        return float.Parse(shown.Split("angle ")[1].Split(',')[0], System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string[] Lines(string output)
    {
        return output.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
    }
}
