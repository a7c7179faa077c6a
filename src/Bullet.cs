/*
 * Shot that flies to where the player stood when it spawned, at 4 units per second, then drifts
 * down at 2 units per second. It deals five times the GameManager's damage and lasts four seconds.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    private void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform.position;
        gameObject.GetComponent<Dammage>().SetDammage(GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().dammage * 5);
        Destroy(gameObject, 4f);
    }

    private void Update()
    {
        // The target is fixed at Start. MoveTowards returns a Vector2, which sets z to 0, so this
        // comparison with the zero-z target holds once the shot arrives.
        if (transform.position != new Vector3(player.x, player.y))
        {
            transform.position = Vector2.MoveTowards(new Vector2(transform.position.x, transform.position.y), new Vector2(player.x, player.y), 4f * Time.deltaTime);
            return;
        }
        transform.Translate(Vector3.down * Time.deltaTime * 2f);
    }

    private Vector2 player;
}
