/*
 * Moves a projectile at a constant speed along one local axis and destroys it three seconds after
 * Start. Objects tagged Beam also take their speed, sprite and damage from the GameManager's
 * GameManagerScript when they spawn.
 */
using UnityEngine;

public class Beam : MonoBehaviour
{
    private void Start()
    {
        // Mutes this object's own sound when the saved musicOff setting is on.
        if (GetComponent<AudioSource>() && Save.Instance.musicOff)
        {
            GetComponent<AudioSource>().volume = 0f;
        }
        if (gameObject.tag == "Beam")
        {
            // The upgrade flags are checked in order, and each later one overwrites the one
            // before. So up3 gives 11 even when up1 or up2 is also set, and with no flag set the
            // speed stays 8.
            speed = 8f;
            if (GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().up1)
            {
                speed = 9f;
            }
            if (GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().up2)
            {
                speed = 10f;
            }
            if (GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().up3)
            {
                speed = 11f;
            }
            GetComponent<SpriteRenderer>().sprite = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().beamSprite;
            gameObject.GetComponent<Dammage>().SetDammage(GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManagerScript>().dammage);
        }
        // The three-second lifetime applies to every beam, tagged or not.
        Destroy(gameObject, 3f);
    }

    private void Update()
    {
        // Translate defaults to local space, so if the object is rotated, the left or down
        // movement follows its rotation.
        if (axes == Axes.x)
        {
            float move = speed * Time.deltaTime;
            transform.Translate(Vector3.left * move);
            return;
        }
        if (axes == Axes.y)
        {
            float move = speed * Time.deltaTime;
            transform.Translate(Vector3.down * move);
        }
    }

    public Sprite[] sprites;

    public Axes axes;

    public float speed;

    public enum Axes
    {
        x,
        y
    }
}
