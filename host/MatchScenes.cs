using UnityEngine;

/// <summary>
/// Placeholder until the scenes are written.
/// </summary>
public static class MatchScenes
{
    public static void ControllerSelectMultiPlayer()
    {
    }

    public static void MultiMenu()
    {
    }

    public static void Room()
    {
    }

}
