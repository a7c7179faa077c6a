/*
 * Mirrors LeftEnemy: the same setup from the game manager and parent EnemySpawner, the same beam
 * timer and explosion rewards, but its paths drift left or leave to the right, and goLeft acts in
 * the upper zone rather than at the bottom.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RightEnemy : MonoBehaviour
{
    public ParticleSystem plusOH;
    public GameObject shipExp;
    public ParticleSystem minusTt;
    public GameObject beam;
    public float time, fireTime;
    public bool s;
    float max, min;
    float speed;
    bool dead,goLeft;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 8f);
        gameObject.GetComponent<Dammage>().SetDammage(GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().dammage);
        gameObject.GetComponent<EnemyHealh>().Health = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().health;
        max = Camera.main.orthographicSize * Screen.width / Screen.height + 0.5f;
        // With orthographicSize 5, min is -4.5, so the s path turns at y 3.5 and the other path's
        // bottom zone starts at y -1.5.
        min = -Camera.main.orthographicSize + 0.5f;
        time = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().fireRate;
        speed = GetComponentInParent<EnemySpawner>().speed;
        goLeft = UnityEngine.Random.Range(0, 2) == 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Health is checked before moving, and dead limits the explosion coroutine to one start
        // while the object keeps moving and firing during the 0.2 s wait.
        if (gameObject.GetComponent<EnemyHealh>().Health <= 0 && !dead)
        {
            dead = true;
            StartCoroutine("Explosion");
        }

        // Path s falls until near the top, then drifts left at two thirds of speed while still
        // falling.
        if (s)
        {
            if (transform.position.y > -min - 1)
            {
                transform.Translate(Vector2.down * speed * Time.deltaTime);
            }
            else
            {
                transform.Translate(Vector2.left * speed / 1.5f * Time.deltaTime);
                transform.Translate(Vector2.down * speed * Time.deltaTime);
            }
        }
      
        else
        {
            // Ships at or left of x = 0.5 fall while above the bottom zone, facing down.
            if (transform.position.x <= .5f && transform.position.y > min + 3)
            {
                transform.Translate(Vector2.down * speed * Time.deltaTime);
                GetComponentInChildren<RandomShip>().RotateDown();

            }
            else if (transform.position.y > min + 3 && transform.position.x > .5f )
            {
                // Right of 0.5, goLeft sends the ship left at three times speed until it crosses
                // 0.5 and starts to fall; otherwise it keeps heading right and stays in this
                // branch until its eight-second lifetime ends.
                if (goLeft)
                {
                    transform.Translate(Vector2.left * speed * 3f * Time.deltaTime);
                    GetComponentInChildren<RandomShip>().RotateLeft();
                }
                else
                { 
                    transform.Translate(Vector2.right * speed * 3f * Time.deltaTime);
                    GetComponentInChildren<RandomShip>().RotateRight();
                }
                
            }
            else if (transform.position.y <= min + 3)
            {
                // In the bottom zone every ship leaves to the right, whatever goLeft holds.
                transform.Translate(Vector2.right * speed * 3f * Time.deltaTime);
                GetComponentInChildren<RandomShip>().RotateRight();

            }
        }

        if (Time.timeSinceLevelLoad > fireTime)
        {
            fireTime = Time.timeSinceLevelLoad + time;
            ShootBeam();
        }
    }

    public void ShootBeam()
    {
        // Same muzzle offset as LeftEnemy: half the scale height below center, raised by 0.2.
        Vector3 laserStart = new Vector3(transform.position.x, transform.position.y - transform.localScale.y / 2 + 0.2f);
        Instantiate(beam, laserStart, Quaternion.identity);
    }

    IEnumerator Explosion()
    {
        Instantiate(shipExp, transform.position, transform.rotation);
        // A scaled-time wait, so pausing with Time.timeScale also holds back the reward.
        yield return new WaitForSeconds(0.2f);
        Instantiate(plusOH, new Vector3(GameObject.Find("Player").gameObject.transform.position.x, GameObject.Find("Player").gameObject.transform.position.y), Quaternion.identity, GameObject.Find("Player").gameObject.transform).Play();
        GamePlayController.Scores += 100;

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
    public void SetEnemy()
    {
        GetComponentInChildren<RandomShip>().RandomSprite();
        transform.position = transform.parent.position;
    }
}
