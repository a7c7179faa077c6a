using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the host does, on a fresh engine and a save folder of the test's own, and
/// types commands into it.
/// </summary>
public static class Play
{
    /// <summary>
    /// A new empty save folder.
    /// </summary>
    public static string NewSaveDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Starts the host on MainMenu with that save folder (a new one when none is given) and
    /// waits until the save has loaded. Returns the folder.
    /// </summary>
    public static string Start(string saveDir = null, bool signedOut = false)
    {
        saveDir = saveDir ?? NewSaveDir();
        Environment.SetEnvironmentVariable("GPG_SAVE_DIR", saveDir);
        Environment.SetEnvironmentVariable("GPG_SIGNED_OUT", signedOut ? "1" : null);
        Engine.Reset();
        Host.Start();
        Run("wait 1");
        return saveDir;
    }

    /// <summary>
    /// The text of the active label of that name.
    /// </summary>
    public static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    /// <summary>
    /// Types each command and returns what the last one printed.
    /// </summary>
    public static string Run(params string[] commands)
    {
        string output = null;
        foreach (string command in commands)
            output = Host.Run(command);
        return output;
    }
}
