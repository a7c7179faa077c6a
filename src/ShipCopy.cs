using System.Collections;
using UnityEngine;

/// <summary>
/// The opponent's ship unit on this side. It comes down toward the player, fires a beam every
/// time seconds with beamDmg, and explodes once the player's projectiles have taken its health.
/// </summary>
public class ShipCopy : MonoBehaviour
{
    public GameObject shipExp;
    public GameObject hit;
    public GameObject beam;
    public int health;
    public int time;
    public int beamDmg;
    public float speed;
    bool dead;

    // Start is called before the first frame update
    private void Start()
    {
        Destroy(gameObject, 10f);
        StartCoroutine(Firing());
    }
    // Update is called once per frame
    void Update()
    {
        // It keeps its spawn rotation, so down is toward this player's side.
        transform.Translate(Vector3.down * speed * Time.deltaTime);
    }
    IEnumerator Firing()
    {
        while (!dead)
        {
            yield return new WaitForSeconds(time);
            // The beam is turned 180 degrees, so it flies down toward the player.
            GameObject shot = Instantiate(beam, transform.position, Quaternion.Euler(0, 0, 180));
            shot.GetComponent<Dammage>().SetDammage(beamDmg);
        }
    }
    IEnumerator Explosion()
    {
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
