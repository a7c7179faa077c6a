/*
 * Once level time passes time, spawns the bosses in the boss array one at a time, in array order.
 */
using UnityEngine;

public class BossSpawner : MonoBehaviour
{
    [SerializeField]
    private GameObject[] boss;

    private int spawned;

    public float time;

    private GameObject currentBoss;

    private void Start()
    {
    }

    private void Update()
    {
        if (Time.timeSinceLevelLoad > time)
        {
            currentBoss = GameObject.FindGameObjectWithTag("Boss");
            // A boss is spawned only while no object tagged Boss exists. The spawned counter stops
            // the spawning after the last array entry.
            if (spawned < boss.Length && currentBoss == null)
            {
                Instantiate(boss[spawned], transform.position, Quaternion.identity);
                spawned++;
            }
        }
    }
}
