using UnityEngine;

/// <summary>
/// Same as Bomb but targets the object tagged "Player2".
/// </summary>
public class Bomb1 : MonoBehaviour
{
    Vector2 player;
    // Start is called before the first frame update
    void Start()
    {
        // This throws if nothing is tagged "Player2" when the bomb spawns.
        player = GameObject.FindGameObjectWithTag("Player2").transform.position;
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
            transform.Translate(Vector3.down * Time.deltaTime * 2);
        }
    }
}
