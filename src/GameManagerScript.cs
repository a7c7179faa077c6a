using System.Collections;
using UnityEngine;

/// <summary>
/// The level's settings that its enemies read when they spawn, and the end of the level: once the
/// BossSpawner has no boss left and no Boss remains, the next-level panel shows.
/// </summary>
public class GameManagerScript : MonoBehaviour
{
    public int dammage;
    public int health;
    public float speed;
    public float fireRate;

    // Beam speed upgrades; the highest one set wins.
    public bool up1;
    public bool up2;
    public bool up3;
    public Sprite beamSprite;

    public BossSpawner bossSpawner;
    public NextLevelPanel nextLevelPanel;
    /// <summary>
    /// The scene that the next-level panel opens.
    /// </summary>
    public string nextLevel;

    void Start()
    {
        StartCoroutine(WaitForBosses());
    }

    /// <summary>
    /// Runs after every Update of the frame, so a boss that the spawner makes this frame is
    /// already found: no Boss once the spawner's time has passed means none is left to spawn.
    /// </summary>
    IEnumerator WaitForBosses()
    {
        yield return null;
        // The side-view scene has no bosses, so it has no end either.
        if (bossSpawner == null)
            yield break;
        while (Time.timeSinceLevelLoad <= bossSpawner.time || GameObject.FindGameObjectWithTag("Boss"))
        {
            yield return null;
        }
        nextLevelPanel.nextLevel = nextLevel;
        nextLevelPanel.gameObject.SetActive(true);
    }
}
