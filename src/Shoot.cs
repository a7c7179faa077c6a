/*
 * Moves a projectile and resolves what it hits. Each frame it travels along its local x or y axis
 * at speed, except BBeam, which is never moved here. Flares start with random timing, tilt and
 * speed, rise for fireTime seconds, and then hold still. In the Room scene each new shot is
 * announced through the ConnectionHandler; elsewhere, hits on pickups run the Hit reward
 * coroutine. SBullet and BBeam survive most collisions that remove other bullets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Shoot : MonoBehaviour
{
    public ParticleSystem plusTt;
    public Axes axes;
    public ParticleSystem plusT;
    public GameObject explosion;
    public float speed;
    public AudioClip exp;
    float initializationTime;
    public float timeSinceInitialization;
    public float fireTime=.7f;

    public enum Axes
    {
        x,y
    }

    void Start()
    {
        if (Save.Instance.musicOff)
        {
            GetComponent<AudioSource>().volume = 0;
        }
        initializationTime = Time.timeSinceLevelLoad;
        
        if (gameObject.tag=="flare")
        {
            // Integer Random.Range excludes its upper bound, so the tilt is -50 to 49 degrees and
            // the speed 3 to 14; the float range for fireTime includes both ends.
            fireTime = UnityEngine.Random.Range(0.8f, 1f);
            this.transform.eulerAngles = new Vector3(0, 0, UnityEngine.Random.Range(-50, 50));
            speed = UnityEngine.Random.Range(3, 15);
        }
        int damage = gameObject.GetComponent<Dammage>().GetDammage();
        // The message joins tag, position, angle, speed, fireTime and damage with colons. In Room,
        // an object tagged CH must exist.
        if (SceneManager.GetActiveScene().name=="Room")
        {
            GameObject.FindGameObjectWithTag("CH").GetComponent<ConnectionHandler>().SendMsg("shoot",gameObject.tag+":"+this.transform.position.x+":"+this.transform.position.y+":"+this.transform.eulerAngles.z+":"+this.speed+":"+fireTime+":"+damage);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (axes == Axes.x)
        {
            float move = speed * Time.deltaTime;
            if (gameObject.tag!="BBeam")
            {
                transform.Translate(Vector3.right * move);
            }
        }
        else if (axes == Axes.y)
        {

            if (gameObject.tag == "flare")
            {
                // Flare travel is timed from Start in level time; with fireTime 0.9, movement
                // stops once 0.9 seconds have passed.
                timeSinceInitialization = Time.timeSinceLevelLoad - initializationTime;
                if (timeSinceInitialization < fireTime)
                {
                    float move = speed * Time.deltaTime;
                    // Translate works in local space, so a tilted flare climbs along its own
                    // rotated up axis.
                    transform.Translate(Vector3.up * move);
                }
                else
                {
                    // Zero movement keeps the flare in place after its climb.
                    float move = 0 * Time.deltaTime;
                    transform.Translate(Vector3.up * move);
                }
                
            }
            else if (gameObject.tag!="BBeam")
            {
                float move = speed * Time.deltaTime;
                transform.Translate(Vector3.up * move);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        //damage enemy
        if (collision.tag == "Enemy" || collision.tag == "Enemy2")
        {
            Instantiate(explosion, this.transform.position, this.transform.rotation);
            // Enemies without EnemyHealh still get the explosion and still stop non-BBeam bullets.
            if (collision.gameObject.GetComponent<EnemyHealh>()!=null)
            {
                collision.gameObject.GetComponent<EnemyHealh>().Health -= this.gameObject.GetComponent<Dammage>().GetDammage();
            }
            //destroy main bullet
            if (gameObject.tag != "BBeam")
            {
                Destroy(this.gameObject);
            }
        }



        //holding multiplier
        if (collision.tag == "Beam")
        {
            // In Room no reward or particle is produced locally, but the beam is still removed.
            if (SceneManager.GetActiveScene().name != "Room")
            {
                Save.Instance.StartCoroutine(Hit());
                Instantiate(plusT, new Vector3(GameObject.Find("Player").gameObject.transform.position.x, GameObject.Find("Player").gameObject.transform.position.y), Quaternion.identity, GameObject.Find("Player").gameObject.transform).Play();
            }
            //destory multiplier
            Destroy(collision.gameObject);
            //destroy main bullet
            if (gameObject.tag != "SBullet"&&gameObject.tag!= "BBeam")
            {
                // SBullet and BBeam keep flying after clearing a beam.
                Destroy(this.gameObject);
            }
            
        }
        //holding score points
        if (collision.tag == "Metor" || collision.tag == "bomb")
        {
            // Meteors and bombs follow the same reward and removal rules as beams, with the plusTt
            // particle instead of plusT.
            if (SceneManager.GetActiveScene().name != "Room")
            {
                Save.Instance.StartCoroutine(Hit());
                Instantiate(plusTt, new Vector3(GameObject.Find("Player").gameObject.transform.position.x, GameObject.Find("Player").gameObject.transform.position.y), Quaternion.identity, GameObject.Find("Player").gameObject.transform).Play();
            }
            //destroy score point
            Destroy(collision.gameObject);
            //destroy main bullet
            if (gameObject.tag != "SBullet" && gameObject.tag != "BBeam")
            {
                Destroy(this.gameObject);
            }
        }
        //adding back multiplier
        if (collision.tag == "SBeam")
        {
            if (SceneManager.GetActiveScene().name != "Room")
            {
                Save.Instance.StartCoroutine(Hit());
            }

            // Against an SBeam, SBullet and BBeam destroy both objects, while any other bullet is
            // removed and leaves the SBeam intact.
            if (gameObject.tag=="SBullet"||gameObject.tag=="BBeam")
            {
                Destroy(collision.gameObject);
                Destroy(this.gameObject);
            }
            else
            {
                Destroy(this.gameObject);
            }
        }
    }

    /// <summary>
    /// Rewards arrive 0.5 s after the hit. Each hit gives 30 points, plus 20 coins with quadraCoin,
    /// 10 with doubleCoin or 5 otherwise; quadraCoin wins when both are set. Save.Instance runs it,
    /// so the reward still arrives when the bullet is destroyed by the same hit.
    /// </summary>
    IEnumerator Hit()
    {
        Instantiate(explosion, transform.position, transform.rotation);
        //yield on a new YieldInstruction that waits for 0.5 seconds.
        yield return new WaitForSeconds(.5f);
        GamePlayController.Scores += 30;
        if (Save.Instance.quadraCoin)
        {
            Save.Instance.coins += 20;
        }
        else if (Save.Instance.doubleCoin)
        {
            Save.Instance.coins += 10;
        }
        else
        {
            Save.Instance.coins += 5;
        }
    }
}
