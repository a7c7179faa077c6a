/*
 * Places a meteor at a random x at the top, moves it down with a small sideways drift, and
 * destroys it below y −5.3. A hit from any listed shot, player or shield tag leaves one random
 * pickup from collectables and destroys the meteor.
 */
using UnityEngine;

public class Metor : MonoBehaviour
{
    private void Start()
    {
        SetPosition();
    }

    private void Update()
    {
        MoveMetor();
        if (transform.position.y <= -5.3f)
        {
            Destroy(gameObject);
        }
    }

    private void MoveMetor()
    {
        // Speed is picked again every frame between minSpeed and maxSpeed, so the fall jitters
        // instead of holding one speed.
        speed = Random.Range(minSpeed, maxSpeed);
        float move = speed * Time.deltaTime;
        // The sideways step is lean units per second, with lean picked once at spawn between −0.3
        // and 0.3.
        transform.Translate(Time.deltaTime * lean, -move, 0f);
    }

    private void SetPosition()
    {
        lean = Random.Range(-0.3f, 0.3f);
        x = Random.Range(-2.5f, 2.5f);
        y = 6f;
        z = 0f;
        transform.position = new Vector3(x, y, z);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "bullet" || collision.tag == "flare" || collision.tag == "Player" || collision.tag == "SBullet" || collision.tag == "BBeam" || collision.tag == "SBeam" || collision.tag == "BBomb" || collision.tag == "Rocket" || collision.tag == "YBomb" || collision.tag == "WBomb" || collision.tag == "Shield" || collision.tag == "FShield")
        {
            // The integer Random.Range excludes its upper bound, so it picks indexes 0 to Length −
            // 1.
            Instantiate(collectables[Random.Range(0, collectables.Length)], new Vector3(transform.position.x, transform.position.y), Quaternion.identity);
            Destroy(gameObject);
        }
    }

    private float speed;

    public float minSpeed;

    public float maxSpeed;

    private float x;

    private float y;

    private float z;

    private float lean;

    public GameObject[] collectables;
}
