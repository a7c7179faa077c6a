/*
 * Makes a shield absorb projectiles. A trigger contact with any of eight projectile tags spawns
 * two copies of exp, 0.6 units above and below the shield's centre, and destroys the projectile
 * while the shield stays. Each frame, Update checks shieldP. Once it is zero or below, Update
 * removes the shield with the same pair of explosions. shieldP is public and is not changed in
 * this class, so its value comes from outside it.
 */
using UnityEngine;

public class MultiShield : MonoBehaviour
{
    public int shieldP;
    public GameObject exp;
    public int time;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The test uses <=, so negative values also end the shield. A shield whose shieldP starts
        // at 0 or less is destroyed on its first Update.
        if (shieldP <= 0)
        {
            Destroy(gameObject);
            // Destroy only takes effect at the end of the frame, so transform can still be read
            // here. A shield at (2, 1) spawns explosions at (2, 1.6) and (2, 0.4), and the
            // two-argument Vector3 sets z to 0.
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y+0.6f),Quaternion.identity);
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y-0.6f),Quaternion.identity);
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {

        // Tags are compared by exact string, so at most one of the eight checks below matches a
        // contact and only one pair of explosions is spawned. An unlisted tag has no effect.
        if (collision.tag == "bullet")
        {
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y+0.6f),Quaternion.identity);
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y-0.6f),Quaternion.identity);
            Destroy(collision.gameObject);
        }
        if (collision.tag == "flare")
        {
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y+0.6f),Quaternion.identity);
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y-0.6f),Quaternion.identity);
            Destroy(collision.gameObject);
        }
        if (collision.tag == "SBullet")
        {
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y+0.6f),Quaternion.identity);
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y-0.6f),Quaternion.identity);
            Destroy(collision.gameObject);
        }
        if (collision.tag == "SBeam")
        {

            Instantiate(exp,new Vector3(transform.position.x,transform.position.y+0.6f),Quaternion.identity);
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y-0.6f),Quaternion.identity);
            Destroy(collision.gameObject);
        }

        if (collision.tag == "BBomb")
        {
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y+0.6f),Quaternion.identity);
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y-0.6f),Quaternion.identity);
            Destroy(collision.gameObject);
        }
        if (collision.tag == "Rocket")
        {
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y+0.6f),Quaternion.identity);
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y-0.6f),Quaternion.identity);
            Destroy(collision.gameObject);
        }
        if (collision.tag == "YBomb")
        {
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y+0.6f),Quaternion.identity);
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y-0.6f),Quaternion.identity);
            Destroy(collision.gameObject);
        }
        if (collision.tag == "WBomb")
        {
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y+0.6f),Quaternion.identity);
            Instantiate(exp,new Vector3(transform.position.x,transform.position.y-0.6f),Quaternion.identity);
            Destroy(collision.gameObject);
        }

    }
}
