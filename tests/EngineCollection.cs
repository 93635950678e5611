using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Tests that run the game's code in this process, through Play's levels; they share the engine
/// and the output, so they run one at a time.
/// </summary>
[CollectionDefinition("engine")]
public class EngineCollection
{
    /// <summary>
    /// Loads the level as Play does and runs its first frame; what the game prints goes to log.
    /// </summary>
    public static void Load(string level, StringWriter log)
    {
        Console.SetOut(log);
        Levels.Register();
        Application.LoadLevel(level);
        SceneManager.RunFrame();
        SceneManager.RunFrame();
    }
}
