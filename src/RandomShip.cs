/*
 * Picks a random sprite for the ship at start or on RandomSprite, and faces it down, right or left
 * by setting an absolute z rotation, so repeated calls each frame do not accumulate.
 */
using UnityEngine;

public class RandomShip : MonoBehaviour
{
    public Sprite[] sprites;

    // Start is called before the first frame update
    void Start()
    {
        // Integer Range excludes sprites.Length, so every index is valid.
        GetComponent<SpriteRenderer>().sprite = sprites[(UnityEngine.Random.Range(0, sprites.Length))];
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void RandomSprite()
    {
        GetComponent<SpriteRenderer>().sprite = sprites[(UnityEngine.Random.Range(0, sprites.Length))];
    }
    public void RotateRight()
    {
        transform.localRotation = Quaternion.Euler(0, 0, 90);
    }
    public void RotateDown()
    {
        transform.localRotation = Quaternion.Euler(0, 0, 0);
    }
    public void RotateLeft()
    {
        transform.localRotation = Quaternion.Euler(0, 0, -90);
    }
}
