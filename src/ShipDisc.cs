/*
 * Fills the ship panel from the values held by Save.Instance and plays the upgrade animations when
 * its buttons are pressed. SetPanel runs from Awake and writes health, repair, damage and reload
 * numbers into Text components. It then colours each slotted ability button green and unhides the
 * locks of owned abilities. Last, it reads those button colours back to colour the weapon objects.
 * Each Btn and Button handler sets the "anim" bool on a target and starts ButtonsLock, which
 * disables every button for 2.4 real seconds and then resets that target; Close ends a pending
 * lock before hiding the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/*
     * Tuto Script -> Varijable koje se koriguju u edito-u unity-ja, 
     * ovdje su dizajnirani varijable za VIEW tj za ship UI
     */

public class ShipDisc : MonoBehaviour
{
    /// <summary>
    /// Indexed in step with Save.Instance.abilities: the loop in SetPanel runs over locks.Length,
    /// so abilities needs at least as many entries as there are locks.
    /// </summary>
    public GameObject[] locks;
    /// <summary>
    /// SetPanel writes dmg and cd at indices 0 to 9, so each needs ten entries with a Text
    /// component.
    /// </summary>
    public GameObject[] dmg;
    public GameObject[] cd;
    /// <summary>
    /// A slot value v colours buttons[v - 1]. SetPanel reads indices 0 to 9, and ButtonsLock needs
    /// a Button component on every entry.
    /// </summary>
    public GameObject[] buttons;
    public GameObject fShActivator;
    public GameObject shActivator;
    public GameObject buLight;
    public GameObject laserCannon;
    public GameObject bombCannons;
    public GameObject beamCannon;
    public GameObject health;
    public GameObject repair;
    public GameObject sBeamA;
    public GameObject shieldA;
    public GameObject mineA;
    public GameObject lightningA;
    public GameObject bBombA;
    public GameObject bBeamA;
    public GameObject rocket1A;
    public GameObject rocket2A;
    public GameObject fShieldA;
    public GameObject yBombA1;
    public GameObject yBombA2;
    public GameObject wBombA;


    void Start()
    {

    }

    /*
    * Tuto Script -> ucitavanje varijabli iz Sav-script
    */

    public void SetPanel()
    {
        // postavljanje health i repaire statusa
        health.GetComponent<Text>().text = Save.Instance.health.ToString();
        // Both numbers are shown with ToString and no formatting.
        repair.GetComponent<Text>().text = Save.Instance.repair.ToString();


        // postavljanje dmg statusa 
        dmg[0].GetComponent<Text>().text = Save.Instance.abilitiesDammage[2].ToString();
        // The labels do not follow the stored order; for example, dmg[2] shows
        // abilitiesDammage[3]. dmg[1] and dmg[7] show shieldPower[0] and shieldPower[1] instead.
        dmg[2].GetComponent<Text>().text = Save.Instance.abilitiesDammage[3].ToString();
        dmg[3].GetComponent<Text>().text = Save.Instance.abilitiesDammage[1].ToString();
        dmg[4].GetComponent<Text>().text = Save.Instance.abilitiesDammage[5].ToString();
        dmg[5].GetComponent<Text>().text = Save.Instance.abilitiesDammage[4].ToString();
        dmg[6].GetComponent<Text>().text = Save.Instance.abilitiesDammage[6].ToString();
        dmg[8].GetComponent<Text>().text = Save.Instance.abilitiesDammage[7].ToString();
        dmg[9].GetComponent<Text>().text = Save.Instance.abilitiesDammage[8].ToString();
        dmg[1].GetComponent<Text>().text = Save.Instance.shieldPower[0].ToString();
        dmg[7].GetComponent<Text>().text = Save.Instance.shieldPower[1].ToString();

        // postavljanje reload statusa 
        cd[0].GetComponent<Text>().text = (-Save.Instance.abilitiesTR[2]).ToString();
        // Reload times are shown negated, so a stored value of -3 appears as 3 and a stored 3
        // appears as -3.
        cd[1].GetComponent<Text>().text = (-Save.Instance.abilitiesTR[0]).ToString();
        cd[2].GetComponent<Text>().text = (-Save.Instance.abilitiesTR[3]).ToString();
        cd[3].GetComponent<Text>().text = (-Save.Instance.abilitiesTR[5]).ToString();
        cd[4].GetComponent<Text>().text = (-Save.Instance.abilitiesTR[6]).ToString();
        cd[5].GetComponent<Text>().text = (-Save.Instance.abilitiesTR[4]).ToString();
        cd[6].GetComponent<Text>().text = (-Save.Instance.abilitiesTR[7]).ToString();
        cd[7].GetComponent<Text>().text = (-Save.Instance.abilitiesTR[1]).ToString();
        cd[8].GetComponent<Text>().text = (-Save.Instance.abilitiesTR[8]).ToString();
        cd[9].GetComponent<Text>().text = (-Save.Instance.abilitiesTR[9]).ToString();

        /* provjera i ucitavanje statusa iz slot abilities - ako su 
         * botuni equipani na slotu prikaziju se u boji
         */

        for (int i = 0; i < Save.Instance.slotAbility.Length; i++)
        {

            // Slot values count from 1. Zero marks an empty slot and is skipped, so slotAbility
            // {3, 0} colours only buttons[2].
            int x = Save.Instance.slotAbility[i];

            if (x != 0)
            {
                // This only sets green, so a button that is already green stays green even if its
                // slot is emptied before the next SetPanel call.
                buttons[x - 1].GetComponent<Image>().color = Color.green;
            }
        }

        /*
         * provjera i ucitavanje statusa iz ability -  
         * ako skillovi equipani na statusima su aktivne
         * ostali sakriveni nisu 
        */
        for (int i = 0; i < locks.Length; i++)
        {
            // An owned ability hides its lock. An unowned one leaves the lock as it already is.
            if (Save.Instance.abilities[i] == true)
            {
                locks[i].SetActive(false);
            }
        }


        // promjenjivanje oruzija u view-u

        if (buttons[4].GetComponent<Image>().color == Color.green || buttons[0].GetComponent<Image>().color == Color.green ||
            buttons[2].GetComponent<Image>().color == Color.green || buttons[8].GetComponent<Image>().color == Color.green)
        {
            // The weapon colours are read back from the button colours set in the slot loop above,
            // so this block has to run after that loop. Any one of buttons 0, 2, 4 or 8 being
            // green is enough to colour beamCannon.
            beamCannon.GetComponent<Image>().color = Color.green;

        }

        // Either button 6 or button 9 colours bombCannons.
        if (buttons[6].GetComponent<Image>().color == Color.green || buttons[9].GetComponent<Image>().color == Color.green)
        {
            bombCannons.GetComponent<Image>().color = Color.green;

        }

        // The rest map one button to one weapon: buttons 1, 3, 5 and 7 colour shActivator,
        // buLight, laserCannon and fShActivator.
        if (buttons[1].GetComponent<Image>().color == Color.green)
        {
            shActivator.GetComponent<Image>().color = Color.green;

        }

        if (buttons[3].GetComponent<Image>().color == Color.green)
        {
            buLight.GetComponent<Image>().color = Color.green;

        }

        if (buttons[5].GetComponent<Image>().color == Color.green)
        {
            laserCannon.GetComponent<Image>().color = Color.green;

        }

        if (buttons[7].GetComponent<Image>().color == Color.green)
        {
            fShActivator.GetComponent<Image>().color = Color.green;

        }


    }

    // The upgrade whose ButtonsLock is still waiting, or null.
    GameObject locked;

    /*lock coroutine -> cooldown svih buttona */
    IEnumerator ButtonsLock(GameObject ga)
    {
        // Holds the most recent target so that Close can reset it if the panel is hidden before
        // the wait ends.
        locked = ga;
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].GetComponent<Button>().interactable = false;
        }

        // Realtime waiting keeps counting even when Time.timeScale is 0.
        yield return new WaitForSecondsRealtime(2.4f);

        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].GetComponent<Button>().interactable = true;
        }

        // Turns the animation off only for the target this coroutine was given.
        ga.GetComponent<Animator>().SetBool("anim", false);
        locked = null;

    }

    /*
     * Animacije svih buttona tj upgrade-a
     */

    public void Btn1()
    {
        // Each BtnN handler follows the same pattern: it sets "anim" true, and ButtonsLock sets it
        // back to false 2.4 seconds later.
        sBeamA.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(sBeamA));

    }
    public void Btn2()
    {
        shieldA.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(shieldA));

    }
    public void Btn3()
    {
        mineA.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(mineA));

    }
    public void Btn4()
    {
        lightningA.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(lightningA));

    }
    public void Btn5()
    {
        bBombA.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(bBombA));

    }
    public void Btn6()
    {
        bBeamA.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(bBeamA));

    }
    /// <summary>
    /// Two targets play at once, so two coroutines run, one for each target.
    /// </summary>
    public void Btn7()
    {
        rocket1A.GetComponent<Animator>().SetBool("anim", true);
        rocket2A.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(rocket1A));
        StartCoroutine(ButtonsLock(rocket2A));

    }
    public void Btn8()
    {
        fShieldA.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(fShieldA));

    }
    public void Btn9()
    {
        yBombA1.GetComponent<Animator>().SetBool("anim", true);
        yBombA2.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(yBombA1));
        StartCoroutine(ButtonsLock(yBombA2));

    }
    public void Btn10()
    {
        wBombA.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(wBombA));

    }

    /// <summary>
    /// Button1, Button3, Button5 and Button10 all animate beamCannon.
    /// </summary>
    public void Button1()
    {
        beamCannon.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(beamCannon));


    }
    public void Button2()
    {
        shActivator.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(shActivator));


    }
    public void Button3()
    {
        beamCannon.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(beamCannon));


    }
    public void Button4()
    {
        buLight.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(buLight));

    }
    public void Button5()
    {
        beamCannon.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(beamCannon));

    }
    public void Button6()
    {
        laserCannon.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(laserCannon));

    }
    public void Button7()
    {
        // Button7 and Button9 both animate bombCannons.
        bombCannons.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(bombCannons));

    }
    public void Button8()
    {
        fShActivator.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(fShActivator));

    }
    public void Button9()
    {
        bombCannons.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(bombCannons));

    }
    public void Button10()
    {
        beamCannon.GetComponent<Animator>().SetBool("anim", true);
        StartCoroutine(ButtonsLock(beamCannon));


    }

    void Update()
    {



    }

    /// <summary>
    /// Awake runs once for each component instance, so showing the panel again does not refresh its
    /// values unless SetPanel is called again.
    /// </summary>
    private void Awake()
    {
        SetPanel();
    }

    /*
     * Porebna za gasenje view-a shipa
     */

    public void Close()
    {

        // Deactivating stops coroutines running on this object, so a ButtonsLock still waiting
        // is ended here.
        if (locked != null)
        {
            // These steps match the end of ButtonsLock, so the buttons and the animation end in
            // the same state as after a completed wait.
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].GetComponent<Button>().interactable = true;
            }
            locked.GetComponent<Animator>().SetBool("anim", false);
            locked = null;
        }
        // Deactivating hides the panel. This comes after the reset above, so the buttons are
        // already usable again when the panel is next shown.
        this.gameObject.SetActive(false);

    }
}
