/*
 * Pickup that chases the player's current position at 8 units per second and destroys itself after
 * ten seconds.
 */
using UnityEngine;

public class Collectable : MonoBehaviour
{
    private void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform.position;
        Destroy(gameObject, 10f);
    }

    private void Update()
    {
        // The position is refreshed every frame so the pickup follows a moving player.
        player = GameObject.FindGameObjectWithTag("Player").transform.position;
        transform.position = Vector2.MoveTowards(new Vector2(transform.position.x, transform.position.y), new Vector2(player.x, player.y), 8f * Time.deltaTime);
    }

    private Vector2 player;
}
