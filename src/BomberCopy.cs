using System.Collections;
using UnityEngine;

/// <summary>
/// The opponent's bomber on this side. Turned 180 degrees, it flies forward toward the player,
/// drops a bomb with bombdmg every 2 seconds, and explodes once the player's projectiles have
/// taken its health.
/// </summary>
public class BomberCopy : MonoBehaviour
{
    public GameObject shipExp;
    public GameObject hit;
    public GameObject bomb;
    public int health;
    public float speed;
    public int bombdmg;
    bool dead;

    // Start is called before the first frame update
    private void Start()
    {
        Destroy(gameObject, 10f);
        StartCoroutine(Bombing());
    }
    // Update is called once per frame
    void Update()
    {
        // Up in its own turned axes is down on this screen.
        transform.Translate(Vector3.up * speed * Time.deltaTime);
    }
    IEnumerator Bombing()
    {
        while (!dead)
        {
            yield return new WaitForSeconds(2f);
            // The bomb heads for where the player is when it is dropped (Bomb).
            GameObject shot = Instantiate(bomb, transform.position, Quaternion.identity);
            shot.GetComponent<Dammage>().SetDammage(bombdmg);
        }
    }
    IEnumerator Explosion()
    {
        Instantiate(shipExp, transform.position, transform.rotation);
        Instantiate(shipExp, transform.position, transform.rotation);
        // Realtime wait, so the removal still happens when timeScale is 0.
        yield return new WaitForSecondsRealtime(0.2f);

        Destroy(gameObject);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Player projectiles are consumed on contact and take their damage from its health.
        if (collision.tag == "Beam1" || collision.tag == "bullet" || collision.tag == "flare" || collision.tag == "SBullet" || collision.tag == "SBeam" || collision.tag == "BBomb" || collision.tag == "Rocket" || collision.tag == "YBomb" || collision.tag == "WBomb")
        {
            Instantiate(hit, transform.position, transform.rotation);
            health -= collision.gameObject.GetComponent<Dammage>().GetDammage();
            Destroy(collision.gameObject);
            if (health <= 0 && !dead)
            {
                dead = true;
                StartCoroutine(Explosion());
            }
        }
    }
}
