/*
 * Holds the damage an object deals; GetDammage reads it and SetDammage replaces it. In Awake,
 * objects with one of nine weapon tags take their value from Save.Instance.abilitiesDammage,
 * indexes 0 to 8, unless that entry is zero. Beam, Bullet and Enemy call SetDammage in Start,
 * which runs after Awake, so their value replaces this one.
 */
using UnityEngine;

public class Dammage : MonoBehaviour
{
    public int GetDammage()
    {
        return dammage;
    }

    public void SetDammage(int value)
    {
        dammage = value;
    }

    private void Awake()
    {
        if (GetComponent<AudioSource>() && Save.Instance.musicOff)
        {
            GetComponent<AudioSource>().volume = 0f;
        }
        // A zero entry keeps the serialized damage. For example, abilitiesDammage[0] = 0 leaves a
        // bullet's inspector value, while 25 sets the damage to 25.
        if (gameObject.tag == "bullet" && Save.Instance.abilitiesDammage[0] != 0)
        {
            SetDammage(Save.Instance.abilitiesDammage[0]);
        }
        if (gameObject.tag == "SBullet" && Save.Instance.abilitiesDammage[1] != 0)
        {
            SetDammage(Save.Instance.abilitiesDammage[1]);
        }
        if (gameObject.tag == "SBeam" && Save.Instance.abilitiesDammage[2] != 0)
        {
            SetDammage(Save.Instance.abilitiesDammage[2]);
        }
        if (gameObject.tag == "flare" && Save.Instance.abilitiesDammage[3] != 0)
        {
            SetDammage(Save.Instance.abilitiesDammage[3]);
        }
        if (gameObject.tag == "BBeam" && Save.Instance.abilitiesDammage[4] != 0)
        {
            SetDammage(Save.Instance.abilitiesDammage[4]);
        }
        if (gameObject.tag == "BBomb" && Save.Instance.abilitiesDammage[5] != 0)
        {
            SetDammage(Save.Instance.abilitiesDammage[5]);
        }
        if (gameObject.tag == "Rocket" && Save.Instance.abilitiesDammage[6] != 0)
        {
            SetDammage(Save.Instance.abilitiesDammage[6]);
        }
        if (gameObject.tag == "YBomb" && Save.Instance.abilitiesDammage[7] != 0)
        {
            SetDammage(Save.Instance.abilitiesDammage[7]);
        }
        if (gameObject.tag == "WBomb" && Save.Instance.abilitiesDammage[8] != 0)
        {
            SetDammage(Save.Instance.abilitiesDammage[8]);
        }
    }

    private void Update()
    {
    }

    [SerializeField]
    private int dammage;
}
