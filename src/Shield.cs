/*
 * Runs a shield object tagged Shield or FShield that absorbs hits for a limited lifetime. On start
 * it reads its power and duration from Save.Instance, reports "tag:seconds" to a ConnectionHandler
 * if an object tagged CH exists, and schedules its own destruction. Hazards that touch it are
 * destroyed and drain its power. When power is zero or below, Update plays explosions, reports
 * "tag:0" and removes it.
 */
using UnityEngine;

public class Shield : MonoBehaviour
{
    
    public int shieldP;
    public GameObject exp;
    public int time;
    // Start is called before the first frame update
    void Start()
    {
        if (GetComponent<AudioSource>() && Save.Instance.musicOff)
        {
            GetComponent<AudioSource>().volume = 0;
        }
        if (gameObject.tag == "Shield")
        {
            // Power is read from Save only when abilitiesDammage[3] is nonzero; otherwise the
            // inspector value stays. FShield uses shieldPower[1] and abilitiesT[4] instead.
            if (Save.Instance.abilitiesDammage[3] != 0)
            {
                shieldP = Save.Instance.shieldPower[0];
            }
            if (Save.Instance.abilitiesT[3]!=0)
            {
                time = Save.Instance.abilitiesT[3];
            }
            else
            {
                // A stored lifetime of zero falls back to 10 seconds.
                time = 10;
            }
        }
        if (gameObject.tag == "FShield")
        {
            if (Save.Instance.abilitiesDammage[3] != 0)
            {
                shieldP = Save.Instance.shieldPower[1];
            }
            if (Save.Instance.abilitiesT[4] != 0)
            {
                time = Save.Instance.abilitiesT[4];
            }
            else
            {
                time = 10;
            }
        }
        if (GameObject.FindGameObjectWithTag("CH"))
        {
            GameObject.FindGameObjectWithTag("CH").GetComponent<ConnectionHandler>().SendMsg("DS", gameObject.tag + ":" + time.ToString());
        }
        Destroy(gameObject, time);
    }

    // Update is called once per frame
    void Update()
    {
        // This also fires on the first frame if power starts at zero.
        if (shieldP <= 0)
        {
            Instantiate(exp, new Vector3(this.transform.position.x, this.transform.position.y + 0.6f), Quaternion.identity);
            Instantiate(exp, new Vector3(this.transform.position.x, this.transform.position.y + 0.6f), Quaternion.identity);
            if (gameObject.tag=="FShield" && GameObject.FindGameObjectWithTag("CH"))
            {
                GameObject.FindGameObjectWithTag("CH").GetComponent<ConnectionHandler>().SendMsg("DS", gameObject.tag + ":" + 0);
            }
            else if (gameObject.tag == "Shield" && GameObject.FindGameObjectWithTag("CH"))
            {
                GameObject.FindGameObjectWithTag("CH").GetComponent<ConnectionHandler>().SendMsg("DS", gameObject.tag + ":" + 0);
            }
            Destroy(gameObject);
        }
    }
    
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // MBBeam hits only drain power and leave the beam in place.
        if (collision.tag == "MBBeam" && shieldP >0)
        {
            int damage = collision.gameObject.GetComponent<Dammage>().GetDammage();
            shieldP -= damage;
            Instantiate(exp, new Vector3(this.transform.position.x, this.transform.position.y + 0.6f), Quaternion.identity);
        }
        if (collision.tag=="Enemy"||collision.tag=="Enemy2")
        {
            Instantiate(exp, this.transform.position, this.transform.rotation);
            // Enemies lose health equal to the shield's own damage value, and the shield loses no
            // power.
            collision.gameObject.GetComponent<EnemyHealh>().Health -= this.gameObject.GetComponent<Dammage>().GetDammage();
        }
        if (collision.tag=="Beam" || collision.tag == "Metor" || collision.tag == "bomber" ||
            collision.tag == "bomb" || collision.tag == "Boss" || collision.tag == "BSBeam" ||
            collision.tag == "MBBomb" || collision.tag == "MBullet" || collision.tag == "MMine" ||
            collision.tag == "MRocket" || collision.tag == "MSBeam" || collision.tag == "MSBullet" ||
            collision.tag == "MWBomb" || collision.tag == "MYBomb")
        {
            // Listed hazards are always destroyed, but power drops only while positive and may go
            // below zero. For example, 10 power hit for 25 leaves -15, which Update handles on the
            // next frame.
            if (shieldP>0)
            {
                int damage = collision.gameObject.GetComponent<Dammage>().GetDammage();
                shieldP -= damage;
                Instantiate(exp, new Vector3(this.transform.position.x, this.transform.position.y + 0.6f), Quaternion.identity);
            }
            Destroy(collision.gameObject);
        }
    }
}
