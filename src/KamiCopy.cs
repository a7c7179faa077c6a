/*
 * Flies toward the spot where the Player-tagged object stood at start, and is destroyed after five
 * seconds in any case. Other code triggers its death through SetDead, which Update turns into an
 * explosion that removes the object 0.2 real seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KamiCopy : MonoBehaviour
{
    public GameObject shipExp;
    public GameObject hit;
    public float speed;
    public int health;
    bool dead;
    int shNb,dmg;
    
    Vector2 position;
    // Start is called before the first frame update
    private void Start()
    {
        Destroy(gameObject, 5f);
        // The target is captured once, so the object does not follow the player afterwards.
        position = GameObject.FindGameObjectWithTag("Player").transform.position;
    }
    // Update is called once per frame
    void Update()
    {
        transform.position = Vector2.MoveTowards(new Vector2(transform.position.x, transform.position.y), new Vector2(position.x, position.y), speed * Time.deltaTime);
       // The flag is cleared as the explosion starts, so it starts once.
       if(dead)
        {
            dead = false;
            Explode();
        }
    }
    public void Explode()
    {
        StartCoroutine(Explosion());
    }
    IEnumerator Explosion()
    {
        // Parenting the explosion to this object means it is destroyed together with it.
        Instantiate(shipExp, transform.position, transform.rotation,transform);
        // A realtime wait, so the delay is neither stretched nor frozen by Time.timeScale.
        yield return new WaitForSecondsRealtime(0.2f);

        Destroy(gameObject);
    }
    public void SetDead(bool d)
    {
        dead = d;
    }
    public void SetDmg(int dmg)
    {
        GetComponent<Dammage>().SetDammage(dmg);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // A projectile hit only spawns an effect and consumes the projectile; health and the dead
        // flag are not changed here.
        if (collision.tag == "Beam1" || collision.tag == "bullet" || collision.tag == "flare" || collision.tag == "SBullet" || collision.tag == "SBeam" || collision.tag == "BBomb" || collision.tag == "Rocket" || collision.tag == "YBomb" || collision.tag == "WBomb")
        {
            Instantiate(hit,transform.position, transform.rotation);
            Destroy(collision.gameObject);
        }
    }
}
