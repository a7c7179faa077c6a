/*
 * An enemy that dives toward the player's starting position while firing beams every 0.2 seconds,
 * and explodes for score and coins once its EnemyHealh drops to zero. Health comes from the game
 * manager at start, and the object is destroyed after six seconds if it has not died.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Kamikazi : MonoBehaviour
{
    public ParticleSystem plusOH;
    public GameObject shipExp;
    Vector2 position;
    public GameObject beam;
    public float fireTime;
    bool dead;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 6f);
        position = GameObject.FindGameObjectWithTag("Player").transform.position;
        gameObject.GetComponent<EnemyHealh>().Health = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().health;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeSinceLevelLoad > fireTime && beam!=null)
        {
            Vector2 plPositon = GameObject.FindGameObjectWithTag("Player").transform.position;
            fireTime = Time.timeSinceLevelLoad + 0.2f;
            // Above the player the beam keeps its prefab orientation; at or below the player it is
            // turned 180 degrees.
            if (transform.position.y > plPositon.y)
            {
                Instantiate(beam, transform.position, Quaternion.identity);

            }
            else
            {
                Instantiate(beam, transform.position, Quaternion.Euler(0, 0, 180));
            }
        }
        // Once MoveTowards reaches the stored point the object stays there, still firing.
        if (transform.position != new Vector3(position.x,position.y))
        {
            transform.position = Vector2.MoveTowards(new Vector2(transform.position.x, transform.position.y), new Vector2(position.x, position.y), 6f * Time.deltaTime);
        }
        if(gameObject.GetComponent<EnemyHealh>().Health<=0 && !dead)
        {
            // Setting dead first keeps the explosion from starting again on later frames, which
            // keep running during the 0.2 s wait.
            dead = true;
            StartCoroutine("Explosion");
        }
    }
    IEnumerator Explosion()
    {

        Instantiate(shipExp, transform.position, transform.rotation);
        yield return new WaitForSeconds(0.2f);
        Instantiate(plusOH, new Vector3(GameObject.Find("Player").gameObject.transform.position.x, GameObject.Find("Player").gameObject.transform.position.y), Quaternion.identity,GameObject.Find("Player").gameObject.transform).Play();
        GamePlayController.Scores += 100;

        // Quadruple coins take precedence over double: 40, then 20, otherwise 10.
        if (Save.Instance.quadraCoin)
        {
            Save.Instance.coins += 10 * 4;
        }
        else if (Save.Instance.doubleCoin)
        {
            Save.Instance.coins += 10 * 2;
        }
        else { Save.Instance.coins += 10; }
        Destroy(gameObject);
    }
}
