/*
 * Spawns waves of enemies as children at random intervals, after scaling its own speed by the game
 * manager's factor. LeftEnemy and RightEnemy read that scaled speed from their parent spawner in
 * their own Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemySpawner : MonoBehaviour
{
    public float speed;
    public GameObject Enemy1; //enemy GameObject
    public float fireTime;
    public float min;
    public float max;
    public int spawnNumber;
    public float spawnDif;
    // Start is called before the first frame update
    void Start()
    {
        speed = speed * GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().speed;
        if (GetComponent<AudioSource>())
        {
            if (Save.Instance.musicOff)
            {
                GetComponent<AudioSource>().volume = 0;
            }

        }
    }

   
    void Update()
    {
        if (Time.timeSinceLevelLoad > fireTime)
        {
            // With min 3 and max 5, a wave at 2.01 s schedules the next one between 5.01 and 7.01
            // s.
            fireTime = Time.timeSinceLevelLoad + UnityEngine.Random.Range(min, max);
            StartCoroutine(Spawn());
        }
    }

    IEnumerator Spawn()
    {
        for (int i = 0; i < spawnNumber; i++)
        {
            Instantiate(Enemy1, transform.position, Quaternion.identity, transform);
            GetComponent<AudioSource>().Play();
            // Spawns are spaced spawnDif apart, so waves overlap when the interval is shorter than
            // spawnNumber times spawnDif.
            yield return new WaitForSeconds(spawnDif);
            Debug.Log("Enemy^Spawned");
        }
       
    }
}
