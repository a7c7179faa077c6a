/*
 * Spawns a bomber as a child of this object and plays its audio. The first spawn comes once level
 * time passes fireTime (30 by default), then one every 40 seconds. The audio is muted when music
 * is off.
 */
using UnityEngine;

public class BomberSpawner : MonoBehaviour
{
    private void Start()
    {
    }

    private void Awake()
    {
        if (Save.Instance.musicOff)
        {
            GetComponent<AudioSource>().volume = 0f;
        }
    }

    private void Update()
    {
        if (Time.timeSinceLevelLoad > fireTime)
        {
            fireTime = Time.timeSinceLevelLoad + 40f;
            Instantiate(bomber, transform.position, Quaternion.identity, transform);
            GetComponent<AudioSource>().Play();
        }
    }

    public GameObject bomber;

    public float fireTime = 30f;
}
