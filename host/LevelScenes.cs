using UnityEngine;

/// <summary>
/// Placeholder until the scenes are written.
/// </summary>
public static class LevelScenes
{
    public static void Level1()
    {
    }

    public static void Level2()
    {
    }

    public static void SideView()
    {
    }

}
