using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Loading animation whose speed rises with clicks; at 5x the button locks, waits 5 s, then slows
/// back to 1x.
/// </summary>
public class LoadingButton : MonoBehaviour
{
    public Animator anim;
    public Animator anim2;
    bool slow;
    float time;


	// Start is called before the first frame update
    void Start()
    {
       
        time = Time.timeSinceLevelLoad;
    }

    // Update is called once per frame
    void Update()
    {
        //disbale interactions when need to slow down
        if (anim.speed>=5)
        {
            // Runs every frame while speed is at least 5, so SlowDown can be started more than
            // once.
            CallSlow();
        }
        //start slowing down the animation
        if (anim.speed>1&&slow&&Time.timeSinceLevelLoad>time)
        {
            anim.speed -= .5f;
            anim2.speed -= .5f;
            time = Time.timeSinceLevelLoad + .5f;
        }
        if (anim.speed <=1)
        {
            gameObject.GetComponent<Button>().interactable = true;
            slow = false;
        }
    }

    //method for increasing speed of animation
    public void Click()
    {
        // Each click adds 0.5, up to 5 (from 1 that is 8 clicks).
        if (anim.speed<5)
        {
            anim.speed += .5f;
        }
        if(anim2.speed<5)
        {
            anim2.speed += .5f;
        }
    }

    //for disabling interactions
    public void CallSlow()
    {
        StartCoroutine(SlowDown());
    }
    IEnumerator SlowDown()
    {
        gameObject.GetComponent<Button>().interactable = false;
        yield return new WaitForSecondsRealtime(5);
        slow = true;
    }

}
