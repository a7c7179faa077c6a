using UnityEngine;

public class Bomb : MonoBehaviour
{
    Vector2 player;
    // Start is called before the first frame update
    void Start()
    {
        // The target is fixed at spawn, so the bomb heads for the player's old spot and then keeps
        // falling slowly.
        player = GameObject.FindGameObjectWithTag("Player").transform.position;
         // Destroyed after 4 seconds whether it hits or not.
         Destroy(gameObject, 4f);
    }
   
    // Update is called once per frame
    void Update()
    {
        // Once it reaches the target it moves down at 2 units per second.
        if (transform.position != new Vector3(player.x, player.y))
        {
            transform.position = Vector2.MoveTowards(new Vector2(transform.position.x, transform.position.y), new Vector2(player.x, player.y), 4f * Time.deltaTime);
        }
        else
        {
            transform.Translate(Vector3.down * Time.deltaTime*2);
        }
    }
}
