/*
 * Moves a spawned enemy along one of two paths, fires beams at a fixed rate and, once its
 * EnemyHealh reaches zero, explodes for score and coins as Kamikazi does. Health, damage and fire
 * rate come from the game manager and speed from the parent EnemySpawner, so it must be spawned
 * under one. The child RandomShip only turns the sprite, while the root, whose own axes Translate
 * uses, is never rotated here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LeftEnemy : MonoBehaviour
{
    public ParticleSystem plusOH;
    public GameObject shipExp;
    public ParticleSystem minusTt;
    public GameObject beam;
    public float time, fireTime;
    public bool s;
    float max,min;
    float speed;
    bool dead, goLeft;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 8f);
        gameObject.GetComponent<EnemyHealh>().Health = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().health;
        gameObject.GetComponent<Dammage>().SetDammage(GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().dammage);
        max = Camera.main.orthographicSize * Screen.width / Screen.height - .5f;
        // min is the bottom edge of the camera view plus 0.5; with orthographicSize 5 it is -4.5,
        // so -min - 1 is 3.5 and min + 3 is -1.5.
        min = -Camera.main.orthographicSize + 0.5f;
        time = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().fireRate;
        speed = GetComponentInParent<EnemySpawner>().speed;
        // Integer Range excludes the upper bound, so this is an even choice between 0 and 1.
        goLeft = UnityEngine.Random.Range(0, 2) == 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<EnemyHealh>().Health <= 0 && !dead)
        {
            dead = true;
            StartCoroutine("Explosion");
        }

        // Path s falls straight until near the top of the view, then drifts right at two thirds of
        // speed while still falling.
        if (s)
        {
            if (transform.position.y > -min - 1)
            {
                transform.Translate(Vector2.down* speed * Time.deltaTime);
            }
            else
            {
                transform.Translate(Vector2.right * speed / 1.5f * Time.deltaTime);
                transform.Translate(Vector2.down * speed * Time.deltaTime);
            }
        }
        
        else
        {
            // On the other path, ships left of x = -0.5 slide right at 1.5 times speed until they
            // reach it, then fall; below min + 3 they turn off sideways, left or right by goLeft.
            if (transform.position.x >= -.5f && transform.position.y > min + 3)
            {
                transform.Translate(Vector2.down * speed * Time.deltaTime);
                GetComponentInChildren<RandomShip>().RotateDown();

            }
            else if (transform.position.y > min + 3 && transform.position.x < -.5f)
            {
                transform.Translate(Vector2.right * speed*1.5f * Time.deltaTime);
                GetComponentInChildren<RandomShip>().RotateRight();

            }
            else if (transform.position.y <= min +3 )
            {
                if(goLeft)
                {
                    transform.Translate(Vector2.left * speed * 1.5f * Time.deltaTime);
                    GetComponentInChildren<RandomShip>().RotateLeft();
                }
                else
                {
                    transform.Translate(Vector2.right * speed * 1.5f * Time.deltaTime);
                    GetComponentInChildren<RandomShip>().RotateRight();
                }
               
               
            }

        }
       
        if (Time.timeSinceLevelLoad > fireTime)
        {
            // The first shot waits for the inspector value of fireTime; later shots come every
            // fireRate seconds.
            fireTime = Time.timeSinceLevelLoad + time;
            ShootBeam();
        }

    }

    IEnumerator Explosion()
    {
        Instantiate(shipExp, transform.position, transform.rotation);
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

    public void ShootBeam()
    {
        // The muzzle sits half the scale height below center, lifted by 0.2; at y 2 with scale 1
        // it is at 1.7.
        Vector3 laserStart = new Vector3(transform.position.x, transform.position.y - transform.localScale.y / 2 + 0.2f);
        Instantiate(beam, laserStart, Quaternion.identity);
    }
    public void SetEnemy()
    {
        GetComponentInChildren<RandomShip>().RandomSprite();
        // Rerolls the sprite and snaps back to the spawner's position.
        transform.position = transform.parent.position;
    }
}
