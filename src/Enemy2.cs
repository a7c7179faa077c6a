/*
 * Moves an enemy ship left from a random height at the right edge and fires beam prefabs at random
 * intervals. Its speed comes from the parent EnemySpawner. While right of x = -4.2 it also bounces
 * between y = -3 and 4.5; once left of that line its speed is fixed at 15. Reaching x = -10
 * removes it and, if the score is positive, costs 30 points.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Enemy2 : MonoBehaviour
{
    float minSpeed;
    float maxSpeed;
    public ParticleSystem minusTt;
    public GameObject beam;
    public float minTime;
    public float maxTime;
    public float fireTime;
    float currentSpeed;
    float x;
    float y;
    float z;
    // Start is called before the first frame update
    void Start()
    {
        SetEnemy();
        // Both bounds take the same spawner speed, so Random.Range returns exactly that value
        // until the override to 15.
        minSpeed = GetComponentInParent<EnemySpawner>().speed;
        maxSpeed = GetComponentInParent<EnemySpawner>().speed;
    }
    public float period = 2.0f;

    bool dirUp = true;

    // Update is called once per frame
    void Update()
    {
        MoveEnemy();
        if (transform.position.x <= -10)
        {
            // Destroy takes effect at the end of the frame, so the score penalty below still runs.
            Destroy(gameObject);
            if (GamePlayController.Scores > 0)
            {
                //particle system for removing score point from player
                Instantiate(minusTt, new Vector3(GameObject.Find("Player").gameObject.transform.position.x, GameObject.Find("Player").gameObject.transform.position.y), Quaternion.identity, GameObject.Find("Player").gameObject.transform).Play();
                GamePlayController.Scores -= 30;
            }
        }
        //shut the beam at random intervals
        if (Time.time > fireTime)
        {
            // The next shot is scheduled a random minTime to maxTime seconds after this one.
            fireTime = Time.time + Random.Range(minTime, maxTime);
            ShootBeam();
        }
        //sine movement when near player
        if (this.transform.position.x>-4.2f)
        {
            if (dirUp)
            {
                // Vertical speed is the horizontal speed divided by 2.5; for example, a speed of 5
                // gives 2 units per second.
                transform.Translate(Vector2.up * Random.Range(minSpeed, maxSpeed) / 2.5f * Time.deltaTime);
            }
            else
            {
                transform.Translate(-Vector2.up * Random.Range(minSpeed, maxSpeed) / 2.5f * Time.deltaTime);
            }
            if (transform.position.y >= 4.5f)
            {
                dirUp = false;
            }
            if (transform.position.y <= -3)
            {
                dirUp = true;
            }
        }
        else
        {
            minSpeed = maxSpeed = 15;
        }
    }

    public void ShootBeam()
    {
        // The beam spawns near the ship's left edge: at x = 3 with scale 2 it appears at x = 2.2.
        Vector3 temp = new Vector3(transform.position.x - transform.localScale.x / 2 + 0.2f, transform.position.y, 0);
        Instantiate(beam, temp, Quaternion.identity);
    }

    public void SetEnemy()
    {
        GetComponentInChildren<RandomShip>().RandomSprite();
        x =  10;
        y = Random.Range(-2.5f, 2.5f);
        z = 0;
        transform.position = new Vector3(x, y, z);
        MoveEnemy();
    }

    public void MoveEnemy()
    {
        currentSpeed = Random.Range(minSpeed, maxSpeed);
        float move = currentSpeed * Time.deltaTime;
        transform.Translate(Vector3.left * move);
    }
    public void DestroyEnemy()
    {
        // Removes one object found by the name hit(Clone) after 2 seconds, along with the ship.
        Destroy(GameObject.Find("hit(Clone)"), 2);
        Destroy(gameObject);
    }
}
