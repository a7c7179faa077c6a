using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Player ship: vertical movement clamped to the play area, shooting with space, and loss of a life
/// on being hit.
/// </summary>
public class PlayerScript2 : MonoBehaviour
{
    public GameObject hit;
    public float speed;
    public GameObject shot;

    /// <summary>
    /// Playing takes hits; Explosion ignores input and hits from enemies and beams; Invincible
    /// allows movement but ignores those hits.
    /// </summary>
    enum State
    {
        Playing,
        Explosion,
        Invincible,
    }
    State state;
    float blinkCount = 0;
    float blinkTimes = 10;
    float shipInvincibleTime = 1.5f;
    float shipMove = 5;
    float blinkRate = .1f;
    // Start is called before the first frame update
    void Start()
    {
        SetPlayer();
    }

    void SetPlayer()
    {
        transform.position = new Vector3(-6.5f, 1.6f, 0);
    }

    

    // Update is called once per frame
    void Update()
    {
        if (state != State.Explosion)
        {
            // Move is not scaled by deltaTime, so speed is in units per frame.
            float move = Input.GetAxis("Vertical") * speed;
            transform.Translate(Vector3.up * move);

            if (transform.position.y <= -2.8f)
            {
                transform.position = new Vector3(transform.position.x, -2.8f, transform.position.z);
            }
            else if (transform.position.y >= 4.4f)
            {
                transform.position = new Vector3(transform.position.x, 4.4f, transform.position.z);
            }
            if (Input.GetKeyDown("space"))
            {
                Animator myAnimator = GetComponentInChildren<Animator>();
                myAnimator.Play("Shoot");
                // The shot spawns at the ship's front edge, half the ship's width ahead of its
                // centre.
                Vector3 spawnPoint = new Vector3(transform.position.x + transform.localScale.x / 2 , transform.position.y);
                Instantiate(shot, spawnPoint, Quaternion.identity);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Enemy2" && state == State.Playing)
        {
            GamePlayController.lives--;
            Animator myAnimator = GetComponentInChildren<Animator>();
            myAnimator.Play("hit");
            GetComponent<AudioSource>().Play();
            StartCoroutine("Explosion");
            Enemy2 enemy = collision.gameObject.GetComponent<Enemy2>();
            enemy.DestroyEnemy();
        }
        if (collision.tag == "Beam" && state == State.Playing)
        {
            GamePlayController.lives--;
            Animator myAnimator = GetComponentInChildren<Animator>();
            myAnimator.Play("hit");
            GetComponent<AudioSource>().Play();
            StartCoroutine("Explosion");
            Destroy(collision.gameObject);
        }
        // Meteors cost a life in every state, including during an explosion or invincibility;
        // the death sequence starts only from Playing, so a running one is not started again.
        if (collision.tag == "Metor")
        {
            GamePlayController.lives--;
            Animator myAnimator = GetComponentInChildren<Animator>();
            myAnimator.Play("hit");
            GetComponent<AudioSource>().Play();
            if (state == State.Playing)
                StartCoroutine("Explosion");
            Destroy(collision.gameObject);
        }
    }
    /// <summary>
    /// Death sequence: explosion, hide and park off-screen for 1.5 s, fly back to x = -6.5, blink
    /// 10 times at 0.1 s steps, then return to Playing.
    /// </summary>
    IEnumerator Explosion()
    {
        state = State.Explosion;
        Instantiate(hit, transform.position, transform.rotation);
        //yield on a new YieldInstruction that waits for 0.5 seconds.
        yield return new WaitForSeconds(.5f);
        Destroy(GameObject.Find("hit(Clone)"));
        //turn off the renderer to make the ship disapear
        GetComponentInChildren<SpriteRenderer>().enabled = false;
        //Let the ship invis for a while
        transform.position = new Vector3(-10, 0, 0);
        yield return new WaitForSeconds(shipInvincibleTime);
        //turn on the renderer to make the ship appear
        GetComponentInChildren<SpriteRenderer>().enabled = true;
        //move ship to start position
        while (transform.position.x < -6.5f)
        {
            float move = shipMove * Time.deltaTime;
            // Height is forced to 0 while flying back in.
            transform.position = new Vector3(transform.position.x + move, 0, 0);
            yield return null;
        }
        state = State.Invincible;
        while (blinkCount < blinkTimes)
        {
            GetComponentInChildren<Renderer>().enabled = !GetComponentInChildren<Renderer>().enabled;
            if (GetComponentInChildren<Renderer>().enabled)
            {
                // Counts only the visible half of each blink, so 10 blinks take about 2 s.
                blinkCount++;
            }
            yield return new WaitForSeconds(blinkRate);
        }
        // Reset so the next death blinks the full count again.
        blinkCount = 0;
        state = State.Playing;
    }
}
