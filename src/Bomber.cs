/*
 * Drives a large enemy that climbs up the screen from below. It fires its beam prefab every half
 * second and a bullet every two seconds. Once its EnemyHealh value reaches zero, it explodes and
 * pays out score and coins. Its health is set at Start to ten times the GameManager's value. Its
 * timers hold absolute times since level load.
 */
using System.Collections;
using UnityEngine;

public class Bomber : MonoBehaviour
{
    private void Start()
    {
        if (GetComponent<AudioSource>() && Save.Instance.musicOff)
        {
            GetComponent<AudioSource>().volume = 0f;
        }
        // The inspector values of fireTime and beam are delays. Adding the load time turns them
        // into absolute times that Update compares with Time.timeSinceLevelLoad.
        fireTime += Time.timeSinceLevelLoad;
        beam += Time.timeSinceLevelLoad;
        top = Camera.main.orthographicSize;
        health = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().health * 10;
        GetComponent<EnemyHealh>().Health = health;
    }

    private void Update()
    {
        // Below two units above the bottom edge it rises at 4 units per second (0.5 × 8). Above
        // that it rises at 0.5 units per second.
        if (transform.position.y < -top + 2f)
        {
            transform.Translate(0f, 0.5f * Time.deltaTime * 8f, 0f);
        }
        else
        {
            transform.Translate(Vector3.up * Time.deltaTime / 2f);
        }
        if (Time.timeSinceLevelLoad > beam && beams != null)
        {
            // The shots are parented to the bomber, so they move along with it.
            Instantiate(beams, transform.position, Quaternion.identity, transform);
            beam = Time.timeSinceLevelLoad + 0.5f;
        }
        if (Time.timeSinceLevelLoad > fireTime)
        {
            fireTime = Time.timeSinceLevelLoad + 2f;
            GetComponent<AudioSource>().PlayOneShot(audioClip);
            Instantiate(bullet, transform.position, Quaternion.identity, transform);
        }
        // Leaving through the top destroys the bomber without any reward.
        if (transform.position.y > top + 1f)
        {
            Destroy(gameObject);
        }
        // The dead flag makes sure the explosion coroutine starts only once.
        if (GetComponent<EnemyHealh>().Health <= 0 && !dead)
        {
            dead = true;
            StartCoroutine(Explosion());
        }
    }

    private void SetPoition()
    {
        transform.position = new Vector3(-5f, transform.position.y);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Hits from these tags spawn a small explosion only while health is left. The death
        // explosions come from Explosion instead.
        if (collision.tag == "bullet" || collision.tag == "flare" || collision.tag == "Player" || collision.tag == "SBullet" || collision.tag == "BBeam" || collision.tag == "SBeam" || collision.tag == "BBomb" || collision.tag == "Rocket" || collision.tag == "YBomb" || collision.tag == "WBomb" || collision.tag == "Shield" || collision.tag == "FShield")
        {
            if (GetComponent<EnemyHealh>().Health > 0)
            {
                Instantiate(exp, transform.position, transform.rotation);
            }
        }
    }

    private IEnumerator Explosion()
    {
        Instantiate(exp, transform.position, transform.rotation);
        Instantiate(exp, transform.position, transform.rotation);
        Instantiate(exp, transform.position, transform.rotation);
        yield return new WaitForSeconds(1f);
        GamePlayController.Scores += 1000;
        // quadraCoin takes priority over doubleCoin, giving 200, 100 or 50 coins.
        if (Save.Instance.quadraCoin)
        {
            Save.Instance.coins += 200;
        }
        else if (Save.Instance.doubleCoin)
        {
            Save.Instance.coins += 100;
        }
        else
        {
            Save.Instance.coins += 50;
        }
        Destroy(gameObject);
    }

    public GameObject bullet;

    public GameObject beams;

    public float fireTime;

    public float beam;

    public AudioClip audioClip;

    public GameObject exp;

    public int health;

    private float top;

    private bool dead;
}
