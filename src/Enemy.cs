/*
 * Controls a regular enemy ship. At Start it takes damage, health and fire interval from the
 * GameManager and speed from an EnemySpawner above it. Each frame it checks for death, takes
 * points when it escapes at the bottom, fires on a timer and moves. With turn set, it descends to
 * a fixed height and then slides sideways; otherwise it weaves between the sides as it falls. Any
 * ship still alive after ten seconds is destroyed.
 */
using System.Collections;
using UnityEngine;

public class Enemy : MonoBehaviour
{
    private void Start()
    {
        Destroy(gameObject, 10f);
        fireTime += Time.timeSinceLevelLoad;
        dirRight = (Random.Range(0, 2) == 1);
        animator = GetComponent<Animator>();
        gameObject.GetComponent<Dammage>().SetDammage(GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().dammage);
        // max is the view's half-width minus 0.5 and min is minus the half-height plus 0.5. For
        // example, size 5 on a 1080×1920 screen gives max = 5·1080/1920 − 0.5 = 2.3125 and min =
        // −4.5.
        max = Camera.main.orthographicSize * Screen.width / Screen.height - 0.5f;
        min = -Camera.main.orthographicSize + 0.5f;
        gameObject.GetComponent<EnemyHealh>().Health = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().health;
        // GetComponentInParent searches this object and its ancestors, so an EnemySpawner must be
        // found there.
        speed = GetComponentInParent<EnemySpawner>().speed;
        time = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().fireRate;
    }

    private void Update()
    {
        // The dead flag starts the explosion coroutine only once.
        if (gameObject.GetComponent<EnemyHealh>().Health <= 0 && !dead)
        {
            dead = true;
            StartCoroutine("Explosion");
        }
        // Destroy takes effect at the end of the frame, so the rest of Update still runs. The
        // 30-point penalty applies only when the score is at least 30, so it never pushes the
        // score below zero.
        if (transform.position.y <= -5.3f)
        {
            Destroy(gameObject);
            if (GamePlayController.Scores - 30 >= 0)
            {
                Instantiate(minusTt, GameObject.Find("Player").gameObject.transform).Play();
                GamePlayController.Scores -= 30;
            }
        }
        if (Time.timeSinceLevelLoad > fireTime)
        {
            // The fire interval comes from the GameManager's fireRate.
            fireTime = Time.timeSinceLevelLoad + time;
            ShootBeam();
        }
        if (turn)
        {
            if (dirRight)
            {
                // −min − 1 is the half-height minus 1.5, which is 3.5 for size 5. The ship drops
                // until y is 3.5, then moves sideways at two-thirds speed.
                if (transform.position.y > -min - 1f)
                {
                    transform.Translate(Vector2.down * speed * Time.deltaTime);
                    return;
                }
                transform.Translate(Vector2.right * speed / 1.5f * Time.deltaTime);
                return;
            }
            else
            {
                if (transform.position.y > -min - 1f)
                {
                    transform.Translate(Vector2.down * speed * Time.deltaTime);
                    return;
                }
                transform.Translate(Vector2.left * speed / 1.5f * Time.deltaTime);
                return;
            }
        }
        else
        {
            // While y is above min + 0.5, the ship weaves sideways at two-thirds speed. Below
            // that, speed becomes 15, so MoveEnemy's descent rises to 10 units per second.
            MoveEnemy();
            if (transform.position.y > min + 0.5f)
            {
                if (this.dirRight)
                {
                    transform.Translate(Vector2.right * speed / 1.5f * Time.deltaTime);
                }
                else
                {
                    transform.Translate(-Vector2.right * speed / 1.5f * Time.deltaTime);
                }
                // The ship turns left at x ≥ max − 3 and right at x ≤ −max + 3. The right-turn
                // check comes second, so it wins when both hold.
                if (transform.position.x >= max - 3f)
                {
                    dirRight = false;
                }
                if (transform.position.x <= -max + 3f)
                {
                    dirRight = true;
                    return;
                }
            }
            else
            {
                speed = 15f;
            }
            return;
        }
    }

    public void ShootBeam()
    {
        // The beam spawns half the local y scale below the centre, then 0.2 back up.
        Vector3 position = new Vector3(transform.position.x, transform.position.y - transform.localScale.y / 2f + 0.2f);
        Instantiate(beam, position, Quaternion.identity);
    }

    public void SetEnemy()
    {
        GetComponentInChildren<RandomShip>().RandomSprite();
    }

    public void MoveEnemy()
    {
        currentSpeed = speed / 1.5f;
        float move = currentSpeed * Time.deltaTime;
        transform.Translate(Vector3.down * move);
    }

    private IEnumerator Explosion()
    {
        Instantiate(shipExp, transform.position, transform.rotation);
        yield return new WaitForSecondsRealtime(0.2f);
        // The score popup spawns at the object named Player and is parented to it.
        Instantiate(plusOH, new Vector3(GameObject.Find("Player").gameObject.transform.position.x, GameObject.Find("Player").gameObject.transform.position.y), Quaternion.identity, GameObject.Find("Player").gameObject.transform).Play();
        GamePlayController.Scores += 100;
        // quadraCoin takes priority over doubleCoin, giving 40, 20 or 10 coins.
        if (Save.Instance.quadraCoin)
        {
            Save.Instance.coins += 40;
        }
        else if (Save.Instance.doubleCoin)
        {
            Save.Instance.coins += 20;
        }
        else
        {
            Save.Instance.coins += 10;
        }
        Destroy(gameObject);
    }

    public ParticleSystem plusOH;

    public GameObject shipExp;

    public ParticleSystem minusTt;

    public GameObject beam;

    public float time;

    public float fireTime;

    private float min;

    private float max;

    private float speed;

    public bool dirRight;

    public bool turn;

    public int health;

    private float currentSpeed;

    private float x;

    private float y;

    private float z;

    private bool dead;

    private Animator animator;
}
