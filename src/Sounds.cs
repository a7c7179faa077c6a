using UnityEngine;

/*
 * Manipulacija svih zvuka 
 */

public class Sounds : MonoBehaviour
{

    public AudioClip clickSound, upSound;
    public AudioSource audioSource;

    // Use this for initialization
    void Start()
    {
        /*
         * ucitavanje komponente od Save.cs
         */

        if (this.GetComponent<AudioSource>() != null && Save.Instance.musicOff) this.GetComponent<AudioSource>().volume = 0;

        // Volume is zeroed only once at Start when music is off, which also silences these
        // one-shots.
        audioSource = this.GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Click()
    {
        audioSource.PlayOneShot(clickSound);

    }

    public void Upgrade()
    {

        audioSource.PlayOneShot(upSound);
    }
}
