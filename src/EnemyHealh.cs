using UnityEngine;

/// <summary>
/// Holds the hit points other enemy scripts set at spawn from the game manager and check each
/// frame; it only mutes the enemy's sound itself.
/// </summary>
public class EnemyHealh : MonoBehaviour
{
    public int Health;
   

    // Start is called before the first frame update
    void Start()
    {
        // The AudioSource is optional, so enemies without one skip the mute step.
        if (GetComponent<AudioSource>())
        {
            if (Save.Instance.musicOff)
            {
                GetComponent<AudioSource>().volume = 0;
            }
           
        }

    }
    private void Update()
    { 
      
    }
}
