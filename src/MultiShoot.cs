/*
 * Moves a projectile each frame along its local right (x) or up (y) axis and resolves its trigger
 * contacts with other projectiles. Objects tagged BBeam are never translated. An MMine on the y
 * axis travels only until fireTime seconds have passed since Start, then stays put. On contact,
 * ordinary shots explode and are destroyed along with most targets. MSBullet and MBBeam shots
 * destroy targets and keep going, except against SBullet.
 */
using UnityEngine;

public class MultiShoot : MonoBehaviour
{

    /// <summary>
    /// Set in the Inspector, this selects the direction Update moves along; only the y branch has
    /// the MMine timer.
    /// </summary>
    public Axes axes;

    public GameObject explosion;
    public float speed;
    public AudioClip exp;
    public AudioSource audioSource;

    /// <summary>
    /// Holds the seconds since scene load at Start. timeSinceInitialization is recomputed from it
    /// each frame, but only for MMine objects, and fireTime is the mine's travel time in seconds.
    /// </summary>
    private float initializationTime;
    public float timeSinceInitialization;
    public float fireTime = 0.7f;

    public enum Axes
    {
        x, y
    }

    // Start is called before the first frame update
    void Start()
    {
        // Objects without an AudioSource skip the mute, and the volume change only touches this
        // object's own source.
        if (GetComponent<AudioSource>() && Save.Instance.musicOff)// mutes audio if music is off
        {
            GetComponent<AudioSource>().volume = 0;
        }
        // Time.timeSinceLevelLoad restarts when a scene loads, so the mine timer is measured
        // within the current scene.
        initializationTime = Time.timeSinceLevelLoad;
    }

    // Update is called once per frame
    void Update()
    {

        if (axes == Axes.x)
        {

            // This step is frame-rate independent: with speed 5 and a 0.02 s frame the shot moves
            // 0.1 units. Translate works in local space, so a rotated shot follows its own right
            // axis.
            float movement = speed * Time.deltaTime;
            if (gameObject.tag != "BBeam")
            {
                transform.Translate(Vector3.right * movement);
            }
        }

        if (axes == Axes.y)
        {
            if (gameObject.tag == "MMine")
            {

                // Example with fireTime 0.7: a mine spawned at 3.0 s moves while the clock is
                // below 3.7 s and stops after. At exactly 0.7 neither branch runs, which also
                // leaves it still.
                timeSinceInitialization = Time.timeSinceLevelLoad - initializationTime;
                if (timeSinceInitialization < fireTime)
                {
                    float movement = speed * Time.deltaTime;
                    transform.Translate(Vector3.up * movement);
                }
                if (timeSinceInitialization > fireTime)
                {
                    {
                        float movement = 0 * Time.deltaTime;
                        transform.Translate(Vector3.up * movement);
                    }
                }
            }
            else if (gameObject.tag != "BBeam")
            {
                float movement = speed * Time.deltaTime;
                transform.Translate(Vector3.up * movement);

            }

        }
    }



    /// <summary>
    /// Each call sees a single collision tag, so at most one inner branch matches.
    /// Destroy(gameObject) is deferred, so the later checks in the same call still run.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        // Shots other than MSBullet and MBBeam are spent on impact. For each listed tag they spawn
        // explosion at their own position and destroy themselves, and all but SBullet also destroy
        // the target.
        if (gameObject.tag != "MSBullet" && gameObject.tag != "MBBeam")
        {
            if (collision.tag == "Mbomb")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
                Destroy(gameObject);//destroy bullet
            }

            if (collision.tag == "bullet")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
                Destroy(gameObject);//destroy bullet
            }
            if (collision.tag == "Beam1")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
                Destroy(gameObject);//destroy bullet
            }
            if (collision.tag == "SBullet")
            {
                // An SBullet survives a hit from an ordinary shot; only the shot is removed.
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(gameObject);//destroy bullet
            }

            if (collision.tag == "flare")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
                Destroy(gameObject);//destroy bullet
            }
            if (collision.tag == "SBeam")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
                Destroy(gameObject);//destroy bullet
            }
            if (collision.tag == "BBomb")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
                Destroy(gameObject);//destroy bullet
            }
            if (collision.tag == "Rocket")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
                Destroy(gameObject);//destroy bullet
            }
            if (collision.tag == "YBomb")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
                Destroy(gameObject);//destroy bullet
            }
            if (collision.tag == "WBomb")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
                Destroy(gameObject);//destroy bullet
            }

        }

        else if (gameObject.tag == ("MSBullet") || gameObject.tag == "MBBeam")
        {

            // MSBullet and MBBeam pierce: they destroy the target and keep existing, so one shot
            // can clear several targets in a row.
            if (collision.tag == "Mbomb")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
            }

            if (collision.tag == "bullet")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
            }
            if (collision.tag == "Beam1")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
            }
            if (collision.tag == "SBullet")
            {
                // SBullet is the one tag that stops a piercing shot. It spawns two explosions at
                // the same spot and removes both objects.
                Instantiate(explosion, transform.position, transform.rotation);
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
                Destroy(gameObject);//destroy bullet
            }

            if (collision.tag == "flare")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
            }
            if (collision.tag == "SBeam")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
            }
            if (collision.tag == "BBomb")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
            }
            if (collision.tag == "Rocket")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
            }
            if (collision.tag == "YBomb")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
            }
            if (collision.tag == "WBomb")
            {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(collision.gameObject);//destroy target
            }
        }
    }
}
