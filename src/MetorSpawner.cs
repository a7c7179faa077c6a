/*
 * Spawns a meteor as a child of this object once level time passes 15 seconds, then every 15 to 29
 * seconds.
 */
using UnityEngine;

public class MetorSpawner : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        if (Time.timeSinceLevelLoad > fireTime)
        {
            // The integer Random.Range(15, 30) returns values from 15 to 29.
            fireTime = Time.timeSinceLevelLoad + Random.Range(15, 30);
            Instantiate(metor, transform);
        }
    }

    public GameObject metor;

    public float fireTime = 15f;
}
