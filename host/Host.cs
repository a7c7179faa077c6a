using UnityEngine;

/// <summary>
/// Registers a builder for each scene, opens MainMenu and runs the typed commands.
/// </summary>
public static class Host
{
    /// <summary>
    /// Set by quit and by Application.Quit.
    /// </summary>
    public static bool Ended
    {
        get { return ended || Engine.QuitRequested; }
    }
    static bool ended;

    public static void Start()
    {
        ended = false;
        Engine.RegisterScene("MainMenu", MenuScenes.MainMenu);
        Engine.RegisterScene("ControllerSelect", MenuScenes.ControllerSelect);
        Engine.RegisterScene("Store", MenuScenes.Store);
        Engine.RegisterScene("Test", MenuScenes.Test);
        Engine.RegisterScene("level1", LevelScenes.Level1);
        Engine.RegisterScene("level2", LevelScenes.Level2);
        Engine.RegisterScene("SideView", LevelScenes.SideView);
        Engine.RegisterScene("ControllerSelectMultiPlayer", MatchScenes.ControllerSelectMultiPlayer);
        Engine.RegisterScene("MultiMenu", MatchScenes.MultiMenu);
        Engine.RegisterScene("Room", MatchScenes.Room);
        Engine.LoadScene("MainMenu");
        Engine.Frame();
    }

    /// <summary>
    /// Runs one typed command and returns what it prints, or null.
    /// </summary>
    public static string Run(string line)
    {
        return Commands.Run(line, ref ended);
    }
}
