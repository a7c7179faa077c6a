using UnityEngine;

public class PressToPlay : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        // Freezes the game until the player taps.
        Time.timeScale = 0;
       
    }

    // Update is called once per frame
    void Update () {
        
    }
    public void OnPress()
    {
        // Resumes time and hides the prompt, so it responds to only one tap.
        Time.timeScale = 1;
        gameObject.SetActive(false);

    }
}
