using UnityEngine;

/// <summary>
/// Placeholder until the scenes are written.
/// </summary>
public static class MenuScenes
{
    public static void MainMenu()
    {
    }

    public static void ControllerSelect()
    {
    }

    public static void Store()
    {
    }

    public static void Test()
    {
    }

}
