/*
 * Destroys its object after a lifetime of whole seconds. The lifetime is measured in real time, so
 * time scale changes do not stretch it.
 */
using System.Collections;
using UnityEngine;

public class Destroy : MonoBehaviour
{
    private void Start()
    {
        if (GetComponent<AudioSource>() && Save.Instance.musicOff)
        {
            GetComponent<AudioSource>().volume = 0f;
        }
        // Only an object whose name is exactly Mine uses abilitiesT[6]. Instantiated copies get
        // "(Clone)" added to their names, so they take 3 seconds.
        if (gameObject.name == "Mine")
        {
            if (Save.Instance.abilitiesT[6] != 0)
            {
                lifetime = Save.Instance.abilitiesT[6];
            }
            else
            {
                // A Mine with no stored ability value lasts 2 seconds.
                lifetime = 2;
            }
        }
        else
        {
            lifetime = 3;
        }
        StartCoroutine(DestroyObject());
    }

    private void Update()
    {
    }

    private IEnumerator DestroyObject()
    {
        yield return new WaitForSecondsRealtime(lifetime);
        Destroy(gameObject);
    }

    private int lifetime;
}
