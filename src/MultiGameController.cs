/*
 * Runs one side of a two-player match: Start reads the Save singleton to move the equipped ability
 * buttons into six slot positions, and to load each ability's cooldown and the spawn counts of the
 * three unit buttons. A unit button spawns its unit locally and sends its name and point through
 * the ConnectionHandler on the object tagged CH. The Copy methods place units from given
 * coordinates mirrored through the origin. Each cooldown is a coroutine that disables a button,
 * counts down once per second in a text object and re-enables it. Update watches the static lives;
 * at zero the match freezes, and MainMenu leaves the room and restores time.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class MultiGameController : MonoBehaviour
{
    //code that you need for the time for each button to reset and all that needs to be for it to work
    public GameObject button1Text, button2Text, button3Text, button4Text, button5Text, button6Text, button7Text, button8Text, button9Text, button10Text;
    /// <summary>
    /// Shown by YouWin and UpdateLifeScore. Neither is hidden again in this class, so a panel stays
    /// up until the scene changes.
    /// </summary>
    public GameObject winPanel, losePanel;
    /// <summary>
    /// Placeholders for the six equipment slots. Start moves an equipped ability button onto a
    /// placeholder's position and hides the placeholder; it shows the placeholder only when that
    /// slot's ability is 0.
    /// </summary>
    public GameObject button1Pos, button2Pos, button3Pos, button4Pos, button5Pos, button6Pos;
    /// <summary>
    /// Ability buttons. Each one has an EventTrigger that the cooldown coroutines switch off
    /// together with interactable, because an EventTrigger still receives pointer events when the
    /// Button is not interactable.
    /// </summary>
    public Button button1, button2, button3, button4, button5, button6, button7, button8, button9, button10;
    /// <summary>
    /// Shows the remaining lives. UpdateLifeScore refreshes it every frame through SetLife while
    /// the player is alive.
    /// </summary>
    public Text lifeText;

    /// <summary>
    /// Each flag is true from the start of its button's cooldown coroutine until that countdown
    /// finishes.
    /// </summary>
    private bool button1Pressed, button2Pressed, button3Pressed, button4Pressed, button5Pressed, button6Pressed, button7Pressed, button8Pressed, button9Pressed, button10Pressed; //this is for the player to know if the button has been pressed to not let them cheat
    /// <summary>
    /// Cooldown values per ability button, filled in Start from Save.Instance.abilitiesTR. The
    /// abilitiesTR index does not match the button number: for example, index 0 feeds button2Time
    /// and index 1 feeds button8Time.
    /// </summary>
    private int button1Time, button2Time, button3Time, button4Time, button5Time, button6Time, button7Time, button8Time, button9Time, button10Time;

    /// <summary>
    /// Static, so it is shared with other scripts and survives scene loads. Awake resets it to
    /// false, and UpdateLifeScore sets it true once lives reach zero, which stops the per-frame
    /// check in Update.
    /// </summary>
    public static bool dead;
    /// <summary>
    /// Static life counter that other classes can lower. Awake puts it back to 3 each time this
    /// controller loads, because a static field would otherwise keep the last match's value.
    /// </summary>
    public static int lives = 3;

    //code for the monster copies

    public GameObject ship, shipCopy, kamikaze, kamikazeCopy, bomber, bomberCopy, position, player;
    /// <summary>
    /// Set true by both end paths, UpdateLifeScore and YouWin, alongside freezing the time scale.
    /// </summary>
    public bool gameEnd;

    //code for the buttons on the bottom right

    public Button mbutton1, mbutton2, mbutton3;
    /// <summary>
    /// Countdown objects for the three unit buttons. Each is shown in place of t1, t2 or t3 while
    /// its cooldown runs.
    /// </summary>
    public GameObject text1, text2, text3;
    /// <summary>
    /// Texts showing how many more presses each unit button allows before its cooldown starts.
    /// </summary>
    public Text t1, t2, t3;

    /// <summary>
    /// Each starts at its Save.Instance.mSpawn value and is lowered by the matching MButtonNTimer.
    /// Reaching zero reloads it and starts the cooldown.
    /// </summary>
    private int mb1, mb2, mb3; //this is so the player knows when the buttons will be free to press again (button is mbuttonX)

    //code for the buttons

    private void Start()
    {
        //this is so the bottom right menu shows the cooldown the player has put in the controller so he can have an idea
        mb1 = Save.Instance.mSpawn[0];
        // Start runs after Awake, so lives and dead are already reset here. Every layout and
        // cooldown value below comes from Save.Instance, so that singleton has to exist before
        // this scene starts.
        mb2 = Save.Instance.mSpawn[1];
        mb3 = Save.Instance.mSpawn[2];
        // The counts are shown before any press, and they match the values that the MButtonNTimer
        // methods count down from.
        t1.text = mb1.ToString();
        t2.text = mb2.ToString();
        t3.text = mb3.ToString();
        if (Save.Instance.slots[0]) //everything on the bottom will activate depending on what the player has put in the controller 
        {
            // Value 0 means the slot is equipped but empty, so its placeholder is shown. This test
            // stands apart from the chain below, and 0 matches none of the later branches, so the
            // placeholder is not hidden again.
            if (Save.Instance.slotAbility[0] == 0)
            {
                button1Pos.SetActive(true);
            }
            // Values 1 to 10 pick which ability button moves onto this slot's placeholder
            // position, after which the placeholder is hidden. For example, slotAbility[0] == 4
            // puts button4 where button1Pos was. A value below 0 or above 10 changes nothing, and
            // an unequipped slot keeps whatever state the scene gave its placeholder and buttons.
            if (Save.Instance.slotAbility[0] == 1)
            {
                button1.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[0] == 2)
            {
                button2.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[0] == 3)
            {
                button3.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[0] == 4)
            {
                button4.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[0] == 5)
            {
                button5.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[0] == 6)
            {
                button6.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[0] == 7)
            {
                button7.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[0] == 8)
            {
                button8.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[0] == 9)
            {
                button9.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[0] == 10)
            {
                button10.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }
        }
        // Same mapping as slot 0, with button2Pos as the target position. The same rule repeats
        // for slots 2 to 5 with button3Pos to button6Pos.
        if (Save.Instance.slots[1])
        {
            if (Save.Instance.slotAbility[1] == 0)
            {
                button2Pos.SetActive(true);
            }
            if (Save.Instance.slotAbility[1] == 1)
            {
                button1.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[1] == 2)
            {
                button2.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[1] == 3)
            {
                button3.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[1] == 4)
            {
                button4.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[1] == 5)
            {
                button5.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[1] == 6)
            {
                button6.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[1] == 7)
            {
                button7.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[1] == 8)
            {
                button8.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[1] == 9)
            {
                button9.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[1] == 10)
            {
                button10.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }
        }
        if (Save.Instance.slots[2])
        {
            if (Save.Instance.slotAbility[2] == 0)
            {
                button3Pos.SetActive(true);
            }
            if (Save.Instance.slotAbility[2] == 1)
            {
                button1.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[2] == 2)
            {
                button2.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[2] == 3)
            {
                button3.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[2] == 4)
            {
                button4.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[2] == 5)
            {
                button5.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[2] == 6)
            {
                button6.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[2] == 7)
            {
                button7.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[2] == 8)
            {
                button8.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[2] == 9)
            {
                button9.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[2] == 10)
            {
                button10.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }
        }
        if (Save.Instance.slots[3])
        {
            if (Save.Instance.slotAbility[3] == 0)
            {
                button4Pos.SetActive(true);
            }
            if (Save.Instance.slotAbility[3] == 1)
            {
                button1.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[3] == 2)
            {
                button2.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[3] == 3)
            {
                button3.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[3] == 4)
            {
                button4.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[3] == 5)
            {
                button5.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[3] == 6)
            {
                button6.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[3] == 7)
            {
                button7.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[3] == 8)
            {
                button8.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[3] == 9)
            {
                button9.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[3] == 10)
            {
                button10.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }
        }
        if (Save.Instance.slots[4])
        {
            if (Save.Instance.slotAbility[4] == 0)
            {
                button5Pos.SetActive(true);
            }
            if (Save.Instance.slotAbility[4] == 1)
            {
                button1.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[4] == 2)
            {
                button2.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[4] == 3)
            {
                button3.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[4] == 4)
            {
                button4.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[4] == 5)
            {
                button5.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[4] == 6)
            {
                button6.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[4] == 7)
            {
                button7.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[4] == 8)
            {
                button8.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[4] == 9)
            {
                button9.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[4] == 10)
            {
                button10.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }
        }
        if (Save.Instance.slots[5])
        {
            if (Save.Instance.slotAbility[5] == 0)
            {
                button6Pos.SetActive(true);
            }
            if (Save.Instance.slotAbility[5] == 1)
            {
                button1.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[5] == 2)
            {
                button2.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[5] == 3)
            {
                button3.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[5] == 4)
            {
                button4.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[5] == 5)
            {
                button5.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[5] == 6)
            {
                button6.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[5] == 7)
            {
                button7.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[5] == 8)
            {
                button8.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[5] == 9)
            {
                button9.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[5] == 10)
            {
                button10.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }
        }

        if (Save.Instance.abilitiesTR[0] != 0) //each ability has a cooldown but if it doesnt that mean it was not upgraded so the cooldown is 300 by default
        {
            // Across the ten checks, abilitiesTR indexes 0 to 9 feed buttons 2, 8, 1, 3, 6, 4, 5,
            // 7, 9 and 10 in that order.
            button2Time = Save.Instance.abilitiesTR[0];
        }
        else
        {
            button2Time = 300;
        }
        if (Save.Instance.abilitiesTR[1] != 0)
        {
            button8Time = Save.Instance.abilitiesTR[1];
        }
        else
        {
            button8Time = 300;
        }
        if (Save.Instance.abilitiesTR[2] != 0)
        {
            button1Time = Save.Instance.abilitiesTR[2];
        }
        else
        {
            button1Time = 300;
        }
        if (Save.Instance.abilitiesTR[3] != 0)
        {
            button3Time = Save.Instance.abilitiesTR[3];
        }
        else
        {
            button3Time = 300;
        }
        if (Save.Instance.abilitiesTR[4] != 0)
        {
            button6Time = Save.Instance.abilitiesTR[4];
        }
        else
        {
            button6Time = 300;
        }
        if (Save.Instance.abilitiesTR[5] != 0)
        {
            button4Time = Save.Instance.abilitiesTR[5];
        }
        else
        {
            button4Time = 300;
        }
        if (Save.Instance.abilitiesTR[6] != 0)
        {
            button5Time = Save.Instance.abilitiesTR[6];
        }
        else
        {
            button5Time = 300;
        }
        if (Save.Instance.abilitiesTR[7] != 0)
        {
            button7Time = Save.Instance.abilitiesTR[7];
        }
        else
        {
            button7Time = 300;
        }
        if (Save.Instance.abilitiesTR[8] != 0)
        {
            button9Time = Save.Instance.abilitiesTR[8];
        }
        else
        {
            button9Time = 300;
        }
        if (Save.Instance.abilitiesTR[9] != 0)
        {
            button10Time = Save.Instance.abilitiesTR[9];
        }
        else
        {
            button10Time = 300;
        }
    }

    /// <summary>
    /// Unity calls Awake before Start, so the static lives and dead are restored here before
    /// anything in this scene reads them.
    /// </summary>
    private void Awake()
    {
        lives = 3;
        dead = false;

        if (Save.Instance.musicOff) //depending on if the player has deactivated the music or not
        {
            // Only this object's AudioSource is silenced. The music on the Save object is handled
            // below by scene name.
            gameObject.GetComponent<AudioSource>().volume = 0;
        }
        if (SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "Store" && SceneManager.GetActiveScene().name != "ControllerSelect")
        { //so when the game starts the music in send to his data script (which is useful for the change of scene) will stop and the one that is in the game scene will start by itself
            // Needs an object tagged Save that carries an AudioSource. FindGameObjectWithTag
            // returns null when no such object exists, and the GetComponent call would then throw.
            GameObject.FindGameObjectWithTag("Save").GetComponent<AudioSource>().Pause(); 
        }
        else
        {
            // In the three menu scenes, the Save object's music is resumed instead.
            GameObject.FindGameObjectWithTag("Save").GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Cooldown for the first unit button. It disables both the Button and its EventTrigger and
    /// swaps the press-count text t1 for the countdown text1. After the countdown it restores all
    /// four.
    /// </summary>
    private IEnumerator TimeResetMButton1()
    {
        mbutton1.interactable = false;
        mbutton1.GetComponent<EventTrigger>().enabled = false;
        text1.SetActive(true);
        t1.gameObject.SetActive(false);
        // The value from Save.Instance.mCD[0] is negated before the countdown, so a stored -3
        // shows 3, 2, 1, one second each. A value that negates to zero or less skips the loop, and
        // the button is restored in the same frame.
        int time = Save.Instance.mCD[0] * -1;
        while (time > 0) //the cooldown will depend on the one set in the controller
        {
            text1.GetComponent<Text>().text = time.ToString();
            // WaitForSeconds uses scaled time, so once the match ends and the time scale is 0, the
            // countdown stops where it is.
            yield return new WaitForSeconds(1f);
            // The decrement comes after the wait, so the last value shown is 1 and the loop exits
            // when time reaches 0.
            time--;
        }
        mbutton1.GetComponent<EventTrigger>().enabled = true;
        text1.SetActive(false);
        t1.gameObject.SetActive(true);
        mbutton1.interactable = true;
    }
    /// <summary>
    /// Each press uses up one of the allowed presses. For example, with mSpawn[0] = 3, the text
    /// goes 2, 1. The third press reloads the count and its text to 3 and starts the cooldown.
    /// </summary>
    public void MButton1Timer() //not really needed since there is an timer for the spawn rate so the players can not spam them but it doubles it so its harder to sprm them
    {
        mb1 --;
        t1.text = mb1.ToString(); 
        if (mb1 <= 0) //and when it reaches 0 the cooldown happens
        {
            // The count is reloaded before the coroutine starts, so the text shows the full count
            // again when the cooldown ends. While the cooldown runs, the count text is hidden and
            // the button is not interactable, so presses do not lower the count.
            mb1 = Save.Instance.mSpawn[0];
            t1.text = mb1.ToString();
            StartCoroutine(TimeResetMButton1());
        }
    }

    /// <summary>
    /// Same cooldown as the first unit button, using mCD[1], mbutton2, text2 and t2.
    /// </summary>
    private IEnumerator TimeResetMButton2()
    {
        mbutton2.interactable = false;
        mbutton2.GetComponent<EventTrigger>().enabled = false;
        text2.SetActive(true);
        t2.gameObject.SetActive(false);
        int time = Save.Instance.mCD[1] * -1;
        while (time > 0)
        {
            text2.GetComponent<Text>().text = time.ToString();
            yield return new WaitForSeconds(1f);
            time--;
        }
        mbutton2.GetComponent<EventTrigger>().enabled = true;
        text2.SetActive(false);
        t2.gameObject.SetActive(true);
        mbutton2.interactable = true;
    }
    /// <summary>
    /// Same press counting as MButton1Timer, reloading from mSpawn[1] and starting
    /// TimeResetMButton2.
    /// </summary>
    public void MButton2Timer()
    {
        mb2--;
        t2.text = mb2.ToString();
        if (mb2 <= 0)
        {
            mb2 = Save.Instance.mSpawn[1];
            t2.text = mb2.ToString();
            StartCoroutine(TimeResetMButton2());
        }
    }

    /// <summary>
    /// Same cooldown as the first unit button, using mCD[2], mbutton3, text3 and t3.
    /// </summary>
    private IEnumerator TimeResetMButton3()
    {
        mbutton3.interactable = false;
        mbutton3.GetComponent<EventTrigger>().enabled = false;
        text3.SetActive(true);
        t3.gameObject.SetActive(false);
        int time = Save.Instance.mCD[2] * -1;
        while (time > 0)
        {
            text3.GetComponent<Text>().text = time.ToString();
            yield return new WaitForSeconds(1f);
            time--;
        }
        mbutton3.GetComponent<EventTrigger>().enabled = true;
        text3.SetActive(false);
        t3.gameObject.SetActive(true);
        mbutton3.interactable = true;
    }
    /// <summary>
    /// Same press counting as MButton1Timer, reloading from mSpawn[2] and starting
    /// TimeResetMButton3.
    /// </summary>
    public void MButton3Timer()
    {
        mb3--;
        t3.text = mb3.ToString();
        if (mb3 <= 0)
        {
            mb3 = Save.Instance.mSpawn[2];
            t3.text = mb3.ToString();
            StartCoroutine(TimeResetMButton3());
        }
    }

    //code for the copies the player sends (ship, kamikaze and bomber)

    public void SendShipCopy() //the grandparent is the first ship created so every other copie will not be affected by the method
    {//there is one Send for each and one Copy for each
        // Negating the whole position mirrors it through the world origin; for example, (1, 4, 0)
        // becomes (-1, -4, 0). The clone is parented to the position object, so it follows that
        // object's transform.
        Instantiate(shipCopy, -position.transform.position, Quaternion.identity, position.transform); //it is -position because it is part of the enemy team
    }//each copy has a method to change their stats
    /// <summary>
    /// Writes the given stats onto the shipCopy object's ShipCopy component and then clones it, so
    /// the clone starts with those stats. The values also stay on shipCopy itself and carry into
    /// the next clone unless overwritten. Unlike SendShipCopy, the clone gets no parent.
    /// </summary>
    public void ShipCopy(int nb, float x, float y, int time, int dmg, int speed, int health) //the nb is incase we send multiple copies so its easier to know who it is and change their variables
    {
        shipCopy.GetComponent<ShipCopy>().health = health;
        shipCopy.GetComponent<ShipCopy>().time = time;
        shipCopy.GetComponent<ShipCopy>().beamDmg = dmg;
        shipCopy.GetComponent<ShipCopy>().speed = speed;
        // The incoming x and y are both negated, so a point (2, -3) becomes (-2, 3), the point
        // mirrored through the origin; z is fixed at 0.
        var copy = Instantiate(shipCopy, new Vector3(-x,-y,0), Quaternion.identity); 
        // The name is Copy followed by nb, so nb 7 gives Copy7. Two calls with the same nb produce
        // two objects with the same name.
        copy.name = "Copy"+nb; 
    }
    /// <summary>
    /// Same pattern as ShipCopy for the kamikaze. Speed and health go on KamiCopy, while damage is
    /// set through the Dammage component's SetDammage; the clone is named kamiCopy plus nb.
    /// </summary>
    public void KamiCopy(int nb, float x, float y, int speed, int health, int dmg)
    {
        kamikazeCopy.GetComponent<KamiCopy>().health = health;
        kamikazeCopy.GetComponent<KamiCopy>().speed = speed;
        kamikazeCopy.GetComponent<Dammage>().SetDammage(dmg);
        var copy = Instantiate(kamikazeCopy, new Vector3(-x,-y, 0), Quaternion.identity);
        copy.name = "kamiCopy"+nb;
    }
    /// <summary>
    /// Same pattern for the bomber, writing bombdmg directly on BomberCopy; the clone is named
    /// BomberCopy plus nb.
    /// </summary>
    public void BomberCopy(int nb, float x, float y, int speed, int health, int dmg)
    {
        bomberCopy.GetComponent<BomberCopy>().health = health;
        bomberCopy.GetComponent<BomberCopy>().speed = speed;
        bomberCopy.GetComponent<BomberCopy>().bombdmg = dmg;
        var copy = Instantiate(bomberCopy, new Vector3(-x,-y,0), Quaternion.Euler(0, 0, 180)); //upside down bomber so it is part of the other team
        copy.name = "BomberCopy" + nb; 
    }

    public void SendShip() //each method allows the player to spawn the grandparents depending on what the player wants
    {
        // The spawn point takes x from the player and y from the position object. The two-argument
        // Vector3 constructor sets z to 0.
        Instantiate(ship, new Vector3(player.transform.position.x, position.transform.position.y), Quaternion.identity, position.transform);
        // The same point is sent with the unit name ship, so the point sent is the local,
        // unmirrored one. The kamikaze and bomber methods below send kami and bomber the same way.
        // An object tagged CH with a ConnectionHandler must exist, or this call throws.
        GameObject.FindGameObjectWithTag("CH").GetComponent<ConnectionHandler>().SendUnit("ship", new Vector3(player.transform.position.x, position.transform.position.y));
    } 
    public void SendKamikaze()
    {
        Instantiate(kamikaze, new Vector3(player.transform.position.x, position.transform.position.y), Quaternion.identity, position.transform);
        GameObject.FindGameObjectWithTag("CH").GetComponent<ConnectionHandler>().SendUnit("kami", new Vector3(player.transform.position.x, position.transform.position.y));
    }
    public void SendBomber()
    {
        Instantiate(bomber, new Vector3(player.transform.position.x, position.transform.position.y), Quaternion.identity, position.transform); 
        GameObject.FindGameObjectWithTag("CH").GetComponent<ConnectionHandler>().SendUnit("bomber", new Vector3(player.transform.position.x, position.transform.position.y));
    }

    //game end code

    void Update()
    {
        // Runs every frame until the loss is handled. Once dead is true, the life text is no
        // longer refreshed and the loss steps cannot run twice.
        if(!dead)
        {
            UpdateLifeScore();
        }
    }

    public void SetLife(int life) //update the life giving to the bottom right text
    {
        lifeText.text = life.ToString();
    }

    public void UpdateLifeScore() //method that activate when the player lost (at 0 life)
    {
        // Lives are read from the static field, so anything that lowers lives is picked up on the
        // next frame. A value below zero ends the match just as zero does.
        if (lives <= 0)
        {
            var music = GetComponent<AudioSource>();
            music.Pause();
            // The other side is sent the message name win with the text True, the result of
            // bool.ToString.
            GameObject.FindGameObjectWithTag("CH").GetComponent<ConnectionHandler>().SendMsg("win", true.ToString());
            losePanel.SetActive(true);
            // Setting dead here stops Update from calling this method again, so the message, panel
            // and save happen once.
            dead = true;
            // A time scale of 0 freezes physics and any running WaitForSeconds cooldowns. MainMenu
            // sets it back to 1.
            Time.timeScale = 0;
            gameEnd = true;
            Save.Instance.SaveData();
        }
        else
        {
            SetLife(lives);
        }
    }

    /// <summary>
    /// The other end path: it shows the win panel, adds the reward, freezes time and saves. Update
    /// still runs while the time scale is 0, because only scaled time stops.
    /// </summary>
    public void YouWin()
    {
        winPanel.SetActive(true);
        // Coins are added before SaveData, so the reward is part of what gets stored.
        Save.Instance.coins += 5000; //money reward if the player won in multiplayer
        Time.timeScale = 0;
        gameEnd = true;
        Save.Instance.SaveData();
    }

    public void MainMenu() //method for you win and you lost button going back to the main menu 
    {
        // LeaveRoom is called before the CH object is destroyed, because the handler component
        // lives on that object.
        GameObject.FindGameObjectWithTag("CH").GetComponent<ConnectionHandler>().LeaveRoom();//send the to inform that the player is leaving the game
        Destroy(GameObject.FindGameObjectWithTag("CH"));
        GameObject.FindGameObjectWithTag("Save").GetComponent<AudioSource>().Play();
        // Time.timeScale is global and would stay at 0 in the next scene, so it is restored before
        // loading.
        Time.timeScale = 1;
        Save.Instance.LoadNextScene("MainMenu");
    }

    //code for each button (9 or 10) and the timer to set them back to normal so they can be used again and they stop being pressed and that the player can't spam them

    private IEnumerator TimeResetButton1()
    {
        // Ability button cooldown: the same sequence as the unit buttons, without a count text to
        // swap. The nine coroutines below repeat it with their own button, text object and time
        // field, and differ only in the order of the restore steps.
        button1Pressed = true;
        button1.interactable = false;
        button1.GetComponent<EventTrigger>().enabled = false;
        button1Text.SetActive(true);
        // button1Time is set in Start from abilitiesTR[2]. Like the unit cooldowns it is negated,
        // so -6 counts 6 down to 1 before the button comes back.
        int time = button1Time * -1; //the time for which the button can´t be pressed which is set in the controller
        while (time > 0)
        {
            button1Text.GetComponent<Text>().text = time.ToString(); //this is for the text of the time so the player can be aware about the time
            yield return new WaitForSeconds(1f);
            time--;
        }
        button1.GetComponent<EventTrigger>().enabled = true; //for event trigger buttons since they are button but act differently
        button1Text.SetActive(false);
        button1Pressed = false;
        button1.interactable = true;
    }
    /// <summary>
    /// Each call starts an independent coroutine. While one runs, the Button and its EventTrigger
    /// are disabled, which keeps a second press from starting another.
    /// </summary>
    public void Button1Timer()
    {
        StartCoroutine(TimeResetButton1()); //needed to be a coroutine because we need to wait for X amount of seconds
    }

    /// <summary>
    /// Cooldown for button2, timed by button2Time from abilitiesTR[0].
    /// </summary>
    private IEnumerator TimeResetButton2()
    {
        button2Pressed = true;
        button2.GetComponent<EventTrigger>().enabled = false;
        button2.interactable = false;
        button2Text.SetActive(true);
        int time = button2Time * -1;
        while (time > 0)
        {
            button2Text.GetComponent<Text>().text = time.ToString();
            yield return new WaitForSeconds(1f);
            time--;
        }
        button2.GetComponent<EventTrigger>().enabled = true;
        button2Text.SetActive(false);
        button2Pressed = false;
        button2.interactable = true;
    }
    public void Button2Timer()
    {
        StartCoroutine(TimeResetButton2());
    }

    /// <summary>
    /// Cooldown for button3, timed by button3Time from abilitiesTR[3].
    /// </summary>
    private IEnumerator TimeResetButton3()
    {
        button3Pressed = true;
        button3.GetComponent<EventTrigger>().enabled = false;
        button3.interactable = false;
        button3Text.SetActive(true);
        int time = button3Time * -1;
        while (time > 0)
        {
            button3Text.GetComponent<Text>().text = time.ToString();
            yield return new WaitForSeconds(1f);
            time--;
        }
        button3.GetComponent<EventTrigger>().enabled = true;
        button3Text.SetActive(false);
        button3Pressed = false;
        button3.interactable = true;
    }
    public void Button3Timer()
    {
        StartCoroutine(TimeResetButton3());
    }

    /// <summary>
    /// Cooldown for button4, timed by button4Time from abilitiesTR[5].
    /// </summary>
    private IEnumerator TimeResetButton4()
    {
        button4Pressed = true;
        button4.GetComponent<EventTrigger>().enabled = false;
        button4.interactable = false;
        button4Text.SetActive(true);
        int time = button4Time * -1;
        while (time > 0)
        {
            button4Text.GetComponent<Text>().text = time.ToString();
            yield return new WaitForSeconds(1f);
            time--;
        }
        button4.GetComponent<EventTrigger>().enabled = true;
        button4Text.SetActive(false);
        button4Pressed = false;
        button4.interactable = true;
    }
    public void Button4Timer()
    {
        StartCoroutine(TimeResetButton4());
    }

    /// <summary>
    /// Cooldown for button5, timed by button5Time from abilitiesTR[6]. Here the text is hidden
    /// before the EventTrigger is switched back on; all four restore steps happen in the same
    /// frame.
    /// </summary>
    private IEnumerator TimeResetButton5()
    {
        button5Pressed = true;
        button5.GetComponent<EventTrigger>().enabled = false;
        button5.interactable = false;
        button5Text.SetActive(true);
        int time = button5Time * -1;
        while (time > 0)
        {
            button5Text.GetComponent<Text>().text = time.ToString();
            yield return new WaitForSeconds(1f);
            time--;
        }
        button5Text.SetActive(false);
        button5Pressed = false;
        button5.GetComponent<EventTrigger>().enabled = true;
        button5.interactable = true;
    }
    public void Button5Timer()
    {
        StartCoroutine(TimeResetButton5());
    }

    /// <summary>
    /// Cooldown for button6, timed by button6Time from abilitiesTR[4].
    /// </summary>
    private IEnumerator TimeResetButton6()
    {
        button6Pressed = true;
        button6.GetComponent<EventTrigger>().enabled = false;
        button6.interactable = false;
        button6Text.SetActive(true);
        int time = button6Time * -1;
        while (time > 0)
        {
            button6Text.GetComponent<Text>().text = time.ToString();
            yield return new WaitForSeconds(1f);
            time--;
        }
        button6Text.SetActive(false);
        button6Pressed = false;
        button6.GetComponent<EventTrigger>().enabled = true;
        button6.interactable = true;
    }
    public void Button6Timer()
    {
        StartCoroutine(TimeResetButton6());
    }

    /// <summary>
    /// Cooldown for button7, timed by button7Time from abilitiesTR[7].
    /// </summary>
    private IEnumerator TimeResetButton7()
    {
        button7Pressed = true;
        button7.interactable = false;
        button7.GetComponent<EventTrigger>().enabled = false;
        button7Text.SetActive(true);
        int time = button7Time * -1;
        while (time > 0)
        {
            button7Text.GetComponent<Text>().text = time.ToString();
            yield return new WaitForSeconds(1f);
            time--;
        }
        button7Text.SetActive(false);
        button7Pressed = false;
        button7.GetComponent<EventTrigger>().enabled = true;
        button7.interactable = true;
    }
    public void Button7Timer()
    {
        StartCoroutine(TimeResetButton7());
    }

    /// <summary>
    /// Cooldown for button8, timed by button8Time from abilitiesTR[1].
    /// </summary>
    private IEnumerator TimeResetButton8()
    {
        button8Pressed = true;
        button8.interactable = false;
        button8.GetComponent<EventTrigger>().enabled = false;
        button8Text.SetActive(true);
        int time = button8Time * -1;
        while (time > 0)
        {
            button8Text.GetComponent<Text>().text = time.ToString();
            yield return new WaitForSeconds(1f);
            time--;
        }
        button8Text.SetActive(false);
        button8.GetComponent<EventTrigger>().enabled = true;
        button8Pressed = false;
        button8.interactable = true;
    }
    public void Button8Timer()
    {
        StartCoroutine(TimeResetButton8());
    }

    /// <summary>
    /// Cooldown for button9, timed by button9Time from abilitiesTR[8].
    /// </summary>
    private IEnumerator TimeResetButton9()
    {
        button9Pressed = true;
        button9.GetComponent<EventTrigger>().enabled = false;
        button9.interactable = false;
        button9Text.SetActive(true);
        int time = button9Time * -1;
        while (time > 0)
        {
            button9Text.GetComponent<Text>().text = time.ToString();
            yield return new WaitForSeconds(1f);
            time--;
        }
        button9Text.SetActive(false);
        button9.GetComponent<EventTrigger>().enabled = true;
        button9Pressed = false;
        button9.interactable = true;
    }
    public void Button9Timer()
    {
        StartCoroutine(TimeResetButton9());
    }

    /// <summary>
    /// Cooldown for button10, timed by button10Time from abilitiesTR[9].
    /// </summary>
    private IEnumerator TimeResetButton10()
    {
        button10Pressed = true;
        button10.GetComponent<EventTrigger>().enabled = false;
        button10.interactable = false;
        button10Text.SetActive(true);
        int time = button10Time * -1;
        while (time > 0)
        {
            button10Text.GetComponent<Text>().text = time.ToString();
            yield return new WaitForSeconds(1f);
            time--;
        }
        button10Text.SetActive(false);
        button10.GetComponent<EventTrigger>().enabled = true;
        button10Pressed = false;
        button10.interactable = true;
    }
    /// <summary>
    /// Like the other ButtonNTimer methods, this only starts the matching coroutine.
    /// </summary>
    public void Button10Timer()
    {
        StartCoroutine(TimeResetButton10());
    }

    private void OnTriggerEnter2D(Collider2D collision) //this is so what the others shot by mistake that pass the blockade dont destroy the other grandparents projectiles
    {
        // Unity calls this only when this object has a trigger Collider2D and one of the two
        // objects has a Rigidbody2D. Anything entering that is not tagged Player or Player2 is
        // destroyed, so only those two tags pass through.
        if (collision.tag != "Player" && collision.tag != "Player2")
        {
            // Destroy removes the whole entering object at the end of the frame, not just its
            // collider.
            Destroy(collision.gameObject);
        }
    }
}
