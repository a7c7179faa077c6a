/*
 * Runs an ability-loadout screen made of six slot buttons, each with its own sliding panel that
 * lists ten ability buttons. On Awake it checks whether the platform's local user is
 * authenticated. Unauthenticated players are sent to "MainMenu". For an authenticated save that is
 * not flagged as started, or whose first dCost entry is zero, it writes a full set of default
 * values, saves them and reloads the active scene. It then reads unlock flags, slot availability
 * and slot contents from Save.Instance and paints every panel and slot to match. At run time a
 * SlotN method opens panel N, closes the others and greys out abilities already shown in a slot;
 * PanelNButton then puts the chosen ability into slot N, saves it and slides the panel shut.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
    
/// <summary>
/// Everything depends on inspector wiring: six panel GameObjects with Animators, six slot Buttons,
/// six lists of ability buttons and eleven sprites. Slot state lives in three parallel arrays
/// (slot, slotOn, ability) that Awake loads from Save.Instance. The public methods are meant as UI
/// click targets. Panel methods take the ability index as their argument, and slot methods take
/// none.
/// </summary>
public class Abilities : MonoBehaviour
{
    /// <summary>
    /// Entry i is the button for ability i inside slot 1's panel. PopulatePanel indexes entries 0
    /// through 9, so this list and the five below each need at least ten elements. Panel1Button
    /// reads the entry at whatever index it receives.
    /// </summary>
    public List<GameObject> panel1Buttons;
    /// <summary>
    /// Same layout as panel1Buttons, for the panels of slots 2 to 6 in that order. Entry i in every
    /// list must stand for the same ability, because PopulatePanel gives entry i the same sprite in
    /// all six.
    /// </summary>
    public List<GameObject> panel2Buttons;
    public List<GameObject> panel3Buttons;
    public List<GameObject> panel4Buttons;
    public List<GameObject> panel5Buttons;
    public List<GameObject> panel6Buttons;

    /// <summary>
    /// The six slot buttons, where index 0 is slot 1 and index 5 is slot 6. PopulateSlots and the
    /// PanelNButton methods index 0 to 5 directly. Every SlotN method scans the whole list when
    /// deciding which abilities are already in use.
    /// </summary>
    public List<Button> buttons;

    /// <summary>
    /// Each panel must carry an Animator with a bool parameter "SlideIN". True is the state SlotN
    /// toggles into when opening, and false is the closed state every other method forces.
    /// </summary>
    [SerializeField]
    private GameObject panel1, panel2, panel3, panel4, panel5, panel6;

    /// <summary>
    /// image1 to image10 belong to ability indexes 0 to 9, which are slot values 1 to 10. plus
    /// marks an empty slot (value 0). The SlotN methods compare sprites by object, so each ability
    /// needs its own distinct Sprite asset.
    /// </summary>
    [SerializeField]
    private Sprite image1, image2, image3, image4, image5, image6, image7, image8, image9, image10, plus;

    /// <summary>
    /// Per-slot contents: 0 means empty, and a value k from 1 to 10 means ability k-1. For example,
    /// 4 is ability 3, drawn with image4. Awake replaces this array with Save.Instance.slotAbility.
    /// </summary>
    public int[] slot = new int[6];
    /// <summary>
    /// Unlock flags indexed by ability 0 to 9. A false entry locks that ability's button in all six
    /// panels and blocks the PanelNButton methods from placing it. Awake replaces this array with
    /// Save.Instance.abilities.
    /// </summary>
    public bool[] ability = new bool[10];
    /// <summary>
    /// Whether each of the six slots can be used. A false entry makes the slot button
    /// non-interactable in PopulateSlots and makes the matching PanelNButton a no-op. Awake
    /// replaces this array with Save.Instance.slots.
    /// </summary>
    public bool[] slotOn = new bool[6];

    /// <summary>
    /// Awake runs before Start on this component. That lets the default-seeding branch, the scene
    /// redirects and the UI fill-in all happen before the first frame. It assumes Save.Instance
    /// already exists at that point.
    /// </summary>
    private void Awake()
    {
        

        // Social.localUser is Unity's social-platform user. Only an authenticated player reaches
        // the default-seeding block; anyone else is redirected to the main menu.
        if (Social.localUser.authenticated)
        {
            Debug.Log("authenticated");
            // Defaults are written when the started flag is false, or when dCost[0] is zero, even
            // if the flag is true. For example, a flag of true with dCost[0] = 100 skips this
            // block. A flag of true with dCost[0] = 0 rewrites every value below.
            if (!Save.Instance.isStartedFirstTime || Save.Instance.dCost[0] == 0)
            {
                // Writes dCost entries 0 through 8, so Save's dCost array needs at least nine
                // elements. The values are fixed literals with no calculation.
                Save.Instance.dCost[0] = 100;
                Save.Instance.dCost[1] = 200;
                Save.Instance.dCost[2] = 400;

                Save.Instance.dCost[3] = 200;
                Save.Instance.dCost[4] = 400;
                Save.Instance.dCost[5] = 600;
                Save.Instance.dCost[6] = 800;


                Save.Instance.dCost[7] = 800;
                Save.Instance.dCost[8] = 1000;

                // Shield Cost
                Save.Instance.shCost[0] = 300;
                // shCost is written at indexes 0 to 3 and needs at least four elements.
                Save.Instance.shCost[1] = 400;
                Save.Instance.shCost[2] = 200;
                Save.Instance.shCost[3] = 200;


                // Tap Cost
                Save.Instance.tCost[0] = 100;
                // tCost is written at indexes 0 to 7, so it needs at least eight elements.
                Save.Instance.tCost[1] = 200;
                Save.Instance.tCost[2] = 300;
                Save.Instance.tCost[3] = 400;

                Save.Instance.tCost[4] = 500;
                Save.Instance.tCost[5] = 600;
                Save.Instance.tCost[6] = 700;
                Save.Instance.tCost[7] = 800;

                // CD
                Save.Instance.cdCost[0] = 500;
                // cdCost is written at indexes 0 to 9, so it needs at least ten elements.
                Save.Instance.cdCost[1] = 800;
                Save.Instance.cdCost[2] = 100;
                Save.Instance.cdCost[3] = 200;

                Save.Instance.cdCost[4] = 500;
                Save.Instance.cdCost[5] = 500;
                Save.Instance.cdCost[6] = 600;
                Save.Instance.cdCost[7] = 800;

                Save.Instance.cdCost[8] = 800;
                Save.Instance.cdCost[9] = 1000;


                // Ability Damage
                Save.Instance.abilitiesDammage[0] = 1;
                // abilitiesDammage is written at indexes 0 to 8, so it needs at least nine
                // elements.
                Save.Instance.abilitiesDammage[1] = 5;
                Save.Instance.abilitiesDammage[2] = 100;

                Save.Instance.abilitiesDammage[3] = 5;

                Save.Instance.abilitiesDammage[4] = 10;
                Save.Instance.abilitiesDammage[5] = 200;
                Save.Instance.abilitiesDammage[6] = 200;
                Save.Instance.abilitiesDammage[7] = 200;

                Save.Instance.abilitiesDammage[8] = 200;

                // ShieldPower
                Save.Instance.shieldPower[0] = 10;
                // shieldPower is written at indexes 0 and 1 only.
                Save.Instance.shieldPower[1] = 10;


                // Repair
                Save.Instance.repair = 10;

                // Health
                Save.Instance.health = 10;

                // Ability Time Recharge
                Save.Instance.abilitiesTR[0] = -300;
                // All ten abilitiesTR entries, indexes 0 to 9, receive the same -300, so the array
                // needs at least ten elements.
                Save.Instance.abilitiesTR[1] = -300;
                Save.Instance.abilitiesTR[2] = -300;

                Save.Instance.abilitiesTR[3] = -300;
                Save.Instance.abilitiesTR[4] = -300;
                Save.Instance.abilitiesTR[5] = -300;
                Save.Instance.abilitiesTR[6] = -300;
                Save.Instance.abilitiesTR[7] = -300;
                Save.Instance.abilitiesTR[8] = -300;
                Save.Instance.abilitiesTR[9] = -300;


                // Some Ability Time
                for (int i = 0; i < 6; ++i)
                {
                    // The loop covers abilitiesT indexes 0 to 5. Indexes 6 and 7 are set
                    // separately just below with a different value, so abilitiesT needs at least
                    // eight elements.
                    Save.Instance.abilitiesT[i] = 10;
                }

                Save.Instance.abilitiesT[6] = 2;
                Save.Instance.abilitiesT[7] = 2;

                // Saving comes before the reload so the scene reloaded next reads back the
                // defaults just written, not whatever Save held before.
                Save.Instance.SaveData();
                
                // Reloads the current scene by passing its own name. The method does not return
                // here, so the copying and populating below still run on this instance.
                Save.Instance.LoadNextScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            }
        }
        else
        {
            // Unauthenticated path. As with the reload above, execution falls through and the
            // arrays are still read and the UI still filled on this instance.
            Save.Instance.LoadNextScene("MainMenu");
        }
        // These three lines run on every branch. The UI is filled from whatever Save.Instance
        // holds now, and the default initializers on the fields are replaced.
        ability = Save.Instance.abilities;
        slotOn = Save.Instance.slots;
        slot = Save.Instance.slotAbility;

        // PopulatePanel depends only on ability, and PopulateSlots depends on slotOn and slot.
        // Both must run after the three assignments above.
        PopulatePanel();
        PopulateSlots();
    }

    private void Start()
    {
    }

    private void Update()
    {
        
    }

    /// <summary>
    /// Click handler for ability button number button in slot 1's panel, expected in 0 to 9. It
    /// acts only when slot 1 is usable and that ability is unlocked; otherwise nothing changes and
    /// the panel stays open. For example, button 2 shows ability 2's sprite (image3) in slot 1 and
    /// stores slot value 3.
    /// </summary>
    public void Panel1Button(int button)
    {
        if (slotOn[0] && ability[button])
        {
            // Copies the sprite straight from the clicked panel button, so the slot shows exactly
            // what that button shows. This shared Sprite object is what the SlotN comparison later
            // matches on. The colour is forced to white here; PopulateSlots never changes colour.
            buttons[0].GetComponent<Image>().sprite = panel1Buttons[button].GetComponent<Image>().sprite;
            buttons[0].GetComponent<Image>().color = Color.white;
            // The chained assignment stores button + 1 in both the local array and Save's array,
            // keeping them in step. The +1 is needed because 0 is reserved for an empty slot.
            slot[0] = Save.Instance.slotAbility[0] = button + 1;
            // Persists the choice right away, before the panel animation is touched, so the stored
            // slot value does not wait on any later step.
            Save.Instance.SaveData();

            // Closes the panel only if it is currently open. A closed panel's "SlideIN" bool is
            // not rewritten.
            Animator animator = panel1.GetComponent<Animator>();
            if (animator.GetBool("SlideIN"))
            {
                animator.SetBool("SlideIN", false);
            }
        }
        
    }

    /// <summary>
    /// Slot 2 version of Panel1Button. It is gated on slotOn[1] and ability[button], reads the
    /// sprite from panel2Buttons, writes slot index 1 and closes panel2. For example, button 0
    /// stores slot value 1, which PopulateSlots draws as image1.
    /// </summary>
    public void Panel2Button(int button)
    {
        if (slotOn[1] && ability[button])
        {
            buttons[1].GetComponent<Image>().sprite = panel2Buttons[button].GetComponent<Image>().sprite;
            buttons[1].GetComponent<Image>().color = Color.white;
            // Index 1 in both arrays is slot 2, and the stored value is again one above the
            // ability index.
            slot[1] = Save.Instance.slotAbility[1] = button + 1;
            Save.Instance.SaveData();

            Animator animator = panel2.GetComponent<Animator>();
            if (animator.GetBool("SlideIN"))
            {
                animator.SetBool("SlideIN", false);
            }
        }
        
    }

    /// <summary>
    /// Slot 3 version. It checks slotOn[2] and the ability flag, copies the sprite from
    /// panel3Buttons into buttons[2], stores button + 1 at slot index 2, saves, and slides panel3
    /// shut.
    /// </summary>
    public void Panel3Button(int button)
    {
        if (slotOn[2] && ability[button])
        {
            buttons[2].GetComponent<Image>().sprite = panel3Buttons[button].GetComponent<Image>().sprite;
            buttons[2].GetComponent<Image>().color = Color.white;
            // For example, button 9 stores 10 at slot index 2, which maps back to image10 in
            // PopulateSlots.
            slot[2] = Save.Instance.slotAbility[2] = button + 1;
            Save.Instance.SaveData();

            Animator animator = panel3.GetComponent<Animator>();
            if (animator.GetBool("SlideIN"))
            {
                animator.SetBool("SlideIN", false);
            }
        }
        
    }

    /// <summary>
    /// Slot 4 version. It uses slotOn[3], panel4Buttons, buttons[3], slot index 3 and panel4's
    /// Animator. A locked ability or a closed slot leaves everything unchanged.
    /// </summary>
    public void Panel4Button(int button)
    {
        if (slotOn[3] && ability[button])
        {
            buttons[3].GetComponent<Image>().sprite = panel4Buttons[button].GetComponent<Image>().sprite;
            buttons[3].GetComponent<Image>().color = Color.white;
            // Saving happens inside the guarded block, so rejected clicks never trigger a save.
            slot[3] = Save.Instance.slotAbility[3] = button + 1;
            Save.Instance.SaveData();

            Animator animator = panel4.GetComponent<Animator>();
            if (animator.GetBool("SlideIN"))
            {
                animator.SetBool("SlideIN", false);
            }
        }
        
    }

    /// <summary>
    /// Slot 5 version. It uses slotOn[4], panel5Buttons, buttons[4], slot index 4 and panel5. It
    /// does not check whether another slot already holds the same ability; that is left to Slot5
    /// greying out matching buttons.
    /// </summary>
    public void Panel5Button(int button)
    {
        if (slotOn[4] && ability[button])
        {
            buttons[4].GetComponent<Image>().sprite = panel5Buttons[button].GetComponent<Image>().sprite;
            buttons[4].GetComponent<Image>().color = Color.white;
            // Writes ability index + 1 at slot index 4. For example, button 5 stores 6, which
            // PopulateSlots shows as image6.
            slot[4] = Save.Instance.slotAbility[4] = button + 1;
            Save.Instance.SaveData();

            Animator animator = panel5.GetComponent<Animator>();
            if (animator.GetBool("SlideIN"))
            {
                animator.SetBool("SlideIN", false);
            }
        }
        
    }

    /// <summary>
    /// Slot 6 version. It uses slotOn[5], panel6Buttons, buttons[5], slot index 5 and panel6, and
    /// follows the same order: set sprite and colour, store, save, then close.
    /// </summary>
    public void Panel6Button(int button)
    {
        if (slotOn[5] && ability[button])
        {
            buttons[5].GetComponent<Image>().sprite = panel6Buttons[button].GetComponent<Image>().sprite;
            buttons[5].GetComponent<Image>().color = Color.white;
            // slot index 5 is the last slot. buttons and the slot arrays must each hold at least
            // six entries for this line to be reached.
            slot[5] = Save.Instance.slotAbility[5] = button + 1;
            Save.Instance.SaveData();

            Animator animator = panel6.GetComponent<Animator>();
            if (animator.GetBool("SlideIN"))
            {
                animator.SetBool("SlideIN", false);
            }
        }
        
    }

    /// <summary>
    /// Click handler for slot 1. It flips panel 1's open state and forces panels 2 to 6 closed, so
    /// after the call panel 1 is the only one of the six that can be open. It then refreshes which
    /// of panel 1's ability buttons can be clicked. It runs even when slotOn[0] is false, although
    /// PopulateSlots makes that button non-interactable.
    /// </summary>
    public void Slot1()
    {
        Animator animator = panel1.GetComponent<Animator>();
        // Reading the current bool and writing its inverse makes repeated clicks alternate: the
        // first opens panel 1, the second closes it.
        bool isOpen = animator.GetBool("SlideIN");
        animator.SetBool("SlideIN", !isOpen);

        // Each of the other panels is written only if it is open, leaving closed ones as they are.
        animator = panel2.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel3.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel4.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel5.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel6.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }

        // For every ability button in panel 1, it checks whether any of the six slot buttons
        // currently shows the same sprite. For example, if slot 3 shows image2, ability 1's button
        // in this panel is made non-interactable, so the same ability cannot be placed twice.
        foreach (GameObject go in panel1Buttons)
        {
            foreach (Button button in buttons)
            {
                // UnityEngine.Object equality compares instances, so a match needs the same Sprite
                // asset, not one that merely looks alike.
                if (button.GetComponent<Image>().sprite == go.GetComponent<Image>().sprite)
                {
                    go.GetComponent<Button>().interactable = false;
                    break;
                }
                // This runs after each non-matching slot and is overwritten by false when a match
                // breaks the loop. The net result is non-interactable if any slot matches and
                // interactable otherwise. An empty buttons list leaves the flag untouched. Only
                // interactable changes here; the enabled flag that PopulatePanel clears for locked
                // abilities stays as it was.
                go.GetComponent<Button>().interactable = true;
            }
        }
    }

    /// <summary>
    /// Click handler for slot 2. It toggles panel 2, closes panels 1 and 3 to 6, then recomputes
    /// interactability for panel 2's buttons against the sprites of all six slots.
    /// </summary>
    public void Slot2()
    {
        Animator animator = panel2.GetComponent<Animator>();
        // For example, with panel 2 closed this opens it, and any panel left open by an earlier
        // SlotN call is shut below.
        bool isOpen = animator.GetBool("SlideIN");
        animator.SetBool("SlideIN", !isOpen);

        animator = panel1.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel3.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel4.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel5.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel6.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }

        // Same duplicate check as in Slot1, applied to panel2Buttons. A button whose sprite
        // matches any slot, including slot 2 itself, becomes non-interactable.
        foreach (GameObject go in panel2Buttons)
        {
            foreach (Button button in buttons)
            {
                if (button.GetComponent<Image>().sprite == go.GetComponent<Image>().sprite)
                {
                    go.GetComponent<Button>().interactable = false;
                    break;
                }
                // As in Slot1, the final value depends only on whether a match was found. Only an
                // empty slot list leaves a button unchanged.
                go.GetComponent<Button>().interactable = true;
            }
        }
    }

    /// <summary>
    /// Click handler for slot 3. It toggles panel 3 and closes the others, checking them in the
    /// order 2, 1, 4, 5, 6. The order makes no difference because each close is independent. It
    /// then refreshes panel3Buttons.
    /// </summary>
    public void Slot3()
    {
        Animator animator = panel3.GetComponent<Animator>();
        // The state read here is taken before the other panels are closed, so it reflects only
        // panel 3's own previous state.
        bool isOpen = animator.GetBool("SlideIN");
        animator.SetBool("SlideIN", !isOpen);

        animator = panel2.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel1.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel4.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel5.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel6.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }

        // Marks panel 3's ability buttons that match a sprite already in any slot. For example, if
        // slot 1 shows image5, ability 4's button here becomes non-interactable.
        foreach (GameObject go in panel3Buttons)
        {
            foreach (Button button in buttons)
            {
                if (button.GetComponent<Image>().sprite == go.GetComponent<Image>().sprite)
                {
                    go.GetComponent<Button>().interactable = false;
                    break;
                }
                go.GetComponent<Button>().interactable = true;
            }
        }
    }

    /// <summary>
    /// Click handler for slot 4. It toggles panel 4, closes the other five panels, and then updates
    /// panel4Buttons' interactability from the current slot sprites.
    /// </summary>
    public void Slot4()
    {
        Animator animator = panel4.GetComponent<Animator>();
        // The toggle is unconditional, so a slot 4 button click always changes panel 4's open
        // state, even if no ability can currently be placed.
        bool isOpen = animator.GetBool("SlideIN");
        animator.SetBool("SlideIN", !isOpen);

        animator = panel2.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel3.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel1.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel5.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel6.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }

        // Duplicate check for panel 4. An ability shown in any of the six slots cannot be clicked
        // in this panel until Slot4 is called again after that slot changes.
        foreach (GameObject go in panel4Buttons)
        {
            foreach (Button button in buttons)
            {
                if (button.GetComponent<Image>().sprite == go.GetComponent<Image>().sprite)
                {
                    go.GetComponent<Button>().interactable = false;
                    break;
                }
                go.GetComponent<Button>().interactable = true;
            }
        }
    }

    /// <summary>
    /// Click handler for slot 5. It toggles panel 5, closes panels 2, 3, 4, 1 and 6, and refreshes
    /// which of panel 5's ability buttons are interactable.
    /// </summary>
    public void Slot5()
    {
        Animator animator = panel5.GetComponent<Animator>();
        // For example, clicking slot 5 while panel 5 is open sets "SlideIN" to false here, and the
        // loop below still recomputes the buttons of the panel it just closed.
        bool isOpen = animator.GetBool("SlideIN");
        animator.SetBool("SlideIN", !isOpen);

        animator = panel2.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel3.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel4.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel1.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel6.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }

        // Sprite comparison for panel 5's buttons against all six slot buttons, using the same
        // break-on-first-match logic as the other SlotN methods.
        foreach (GameObject go in panel5Buttons)
        {
            foreach (Button button in buttons)
            {
                if (button.GetComponent<Image>().sprite == go.GetComponent<Image>().sprite)
                {
                    go.GetComponent<Button>().interactable = false;
                    break;
                }
                go.GetComponent<Button>().interactable = true;
            }
        }
    }

    /// <summary>
    /// Click handler for slot 6. It toggles panel 6, closes panels 1 to 5, and refreshes
    /// interactability for panel6Buttons.
    /// </summary>
    public void Slot6()
    {
        Animator animator = panel6.GetComponent<Animator>();
        // As in the other SlotN methods, only this panel is toggled; every other panel can only go
        // from open to closed here.
        bool isOpen = animator.GetBool("SlideIN");
        animator.SetBool("SlideIN", !isOpen);

        animator = panel2.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel3.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel4.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel5.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }
        animator = panel1.GetComponent<Animator>();
        if (animator.GetBool("SlideIN"))
        {
            animator.SetBool("SlideIN", false);
        }

        // Duplicate check for the last panel. Interactability is recomputed only when a SlotN
        // method runs, not when a PanelNButton method changes a slot.
        foreach (GameObject go in panel6Buttons)
        {
            foreach (Button button in buttons)
            {
                if (button.GetComponent<Image>().sprite == go.GetComponent<Image>().sprite)
                {
                    go.GetComponent<Button>().interactable = false;
                    break;
                }
                go.GetComponent<Button>().interactable = true;
            }
        }
    }

    /// <summary>
    /// Applies the ten unlock flags to all six panels. For each ability index i from 0 to 9, an
    /// unlocked ability gets sprite image(i+1) in white on button i of every panel. A locked
    /// ability's button is made non-interactable and its Button component disabled in every panel.
    /// Every panel therefore shows the same unlock state. It reads only the ability array and must
    /// run after Awake has loaded it.
    /// </summary>
    void PopulatePanel()
    {
        // Ability 0 uses image1. Its Image is set only when unlocked; a locked button keeps
        // whatever sprite and colour it had in the scene.
        if (ability[0])
        {
            panel1Buttons[0].GetComponent<Image>().sprite = image1;
            panel1Buttons[0].GetComponent<Image>().color = Color.white;

            panel2Buttons[0].GetComponent<Image>().sprite = image1;
            panel2Buttons[0].GetComponent<Image>().color = Color.white;

            panel3Buttons[0].GetComponent<Image>().sprite = image1;
            panel3Buttons[0].GetComponent<Image>().color = Color.white;

            panel4Buttons[0].GetComponent<Image>().sprite = image1;
            panel4Buttons[0].GetComponent<Image>().color = Color.white;

            panel5Buttons[0].GetComponent<Image>().sprite = image1;
            panel5Buttons[0].GetComponent<Image>().color = Color.white;

            panel6Buttons[0].GetComponent<Image>().sprite = image1;
            panel6Buttons[0].GetComponent<Image>().color = Color.white;
        }
        else
        {
            // interactable = false gives the disabled visual state. The next block also sets
            // enabled = false, which stops the Button component from reacting at all.
            panel1Buttons[0].GetComponent<Button>().interactable = false;
            panel2Buttons[0].GetComponent<Button>().interactable = false;
            panel3Buttons[0].GetComponent<Button>().interactable = false;
            panel4Buttons[0].GetComponent<Button>().interactable = false;
            panel5Buttons[0].GetComponent<Button>().interactable = false;
            panel6Buttons[0].GetComponent<Button>().interactable = false;

            // A disabled Button stays disabled from here on: no method in this class sets enabled
            // back to true. Later SlotN calls change only interactable.
            panel1Buttons[0].GetComponent<Button>().enabled = false;
            panel2Buttons[0].GetComponent<Button>().enabled = false;
            panel3Buttons[0].GetComponent<Button>().enabled = false;
            panel4Buttons[0].GetComponent<Button>().enabled = false;
            panel5Buttons[0].GetComponent<Button>().enabled = false;
            panel6Buttons[0].GetComponent<Button>().enabled = false;
        }

        // Ability 1 uses image2, following the index-plus-one rule for all ten blocks.
        if (ability[1])
        {
            panel1Buttons[1].GetComponent<Image>().sprite = image2;
            panel1Buttons[1].GetComponent<Image>().color = Color.white;

            panel2Buttons[1].GetComponent<Image>().sprite = image2;
            panel2Buttons[1].GetComponent<Image>().color = Color.white;

            panel3Buttons[1].GetComponent<Image>().sprite = image2;
            panel3Buttons[1].GetComponent<Image>().color = Color.white;

            panel4Buttons[1].GetComponent<Image>().sprite = image2;
            panel4Buttons[1].GetComponent<Image>().color = Color.white;

            panel5Buttons[1].GetComponent<Image>().sprite = image2;
            panel5Buttons[1].GetComponent<Image>().color = Color.white;

            panel6Buttons[1].GetComponent<Image>().sprite = image2;
            panel6Buttons[1].GetComponent<Image>().color = Color.white;
        }
        else
        {
            panel1Buttons[1].GetComponent<Button>().interactable = false;
            panel2Buttons[1].GetComponent<Button>().interactable = false;
            panel3Buttons[1].GetComponent<Button>().interactable = false;
            panel4Buttons[1].GetComponent<Button>().interactable = false;
            panel5Buttons[1].GetComponent<Button>().interactable = false;
            panel6Buttons[1].GetComponent<Button>().interactable = false;

            panel1Buttons[1].GetComponent<Button>().enabled = false;
            panel2Buttons[1].GetComponent<Button>().enabled = false;
            panel3Buttons[1].GetComponent<Button>().enabled = false;
            panel4Buttons[1].GetComponent<Button>().enabled = false;
            panel5Buttons[1].GetComponent<Button>().enabled = false;
            panel6Buttons[1].GetComponent<Button>().enabled = false;
        }

        // Ability 2 uses image3. Locked or unlocked, all six panels get the same treatment.
        if (ability[2])
        {
            panel1Buttons[2].GetComponent<Image>().sprite = image3;
            panel1Buttons[2].GetComponent<Image>().color = Color.white;

            panel2Buttons[2].GetComponent<Image>().sprite = image3;
            panel2Buttons[2].GetComponent<Image>().color = Color.white;

            panel3Buttons[2].GetComponent<Image>().sprite = image3;
            panel3Buttons[2].GetComponent<Image>().color = Color.white;

            panel4Buttons[2].GetComponent<Image>().sprite = image3;
            panel4Buttons[2].GetComponent<Image>().color = Color.white;

            panel5Buttons[2].GetComponent<Image>().sprite = image3;
            panel5Buttons[2].GetComponent<Image>().color = Color.white;

            panel6Buttons[2].GetComponent<Image>().sprite = image3;
            panel6Buttons[2].GetComponent<Image>().color = Color.white;
        }
        else
        {
            panel1Buttons[2].GetComponent<Button>().interactable = false;
            panel2Buttons[2].GetComponent<Button>().interactable = false;
            panel3Buttons[2].GetComponent<Button>().interactable = false;
            panel4Buttons[2].GetComponent<Button>().interactable = false;
            panel5Buttons[2].GetComponent<Button>().interactable = false;
            panel6Buttons[2].GetComponent<Button>().interactable = false;

            panel1Buttons[2].GetComponent<Button>().enabled = false;
            panel2Buttons[2].GetComponent<Button>().enabled = false;
            panel3Buttons[2].GetComponent<Button>().enabled = false;
            panel4Buttons[2].GetComponent<Button>().enabled = false;
            panel5Buttons[2].GetComponent<Button>().enabled = false;
            panel6Buttons[2].GetComponent<Button>().enabled = false;
        }

        // Ability 3 uses image4. This matches slot value 4, which PopulateSlots draws with the
        // same sprite.
        if (ability[3])
        {
            panel1Buttons[3].GetComponent<Image>().sprite = image4;
            panel1Buttons[3].GetComponent<Image>().color = Color.white;

            panel2Buttons[3].GetComponent<Image>().sprite = image4;
            panel2Buttons[3].GetComponent<Image>().color = Color.white;

            panel3Buttons[3].GetComponent<Image>().sprite = image4;
            panel3Buttons[3].GetComponent<Image>().color = Color.white;

            panel4Buttons[3].GetComponent<Image>().sprite = image4;
            panel4Buttons[3].GetComponent<Image>().color = Color.white;

            panel5Buttons[3].GetComponent<Image>().sprite = image4;
            panel5Buttons[3].GetComponent<Image>().color = Color.white;

            panel6Buttons[3].GetComponent<Image>().sprite = image4;
            panel6Buttons[3].GetComponent<Image>().color = Color.white;
        }
        else
        {
            panel1Buttons[3].GetComponent<Button>().interactable = false;
            panel2Buttons[3].GetComponent<Button>().interactable = false;
            panel3Buttons[3].GetComponent<Button>().interactable = false;
            panel4Buttons[3].GetComponent<Button>().interactable = false;
            panel5Buttons[3].GetComponent<Button>().interactable = false;
            panel6Buttons[3].GetComponent<Button>().interactable = false;

            panel1Buttons[3].GetComponent<Button>().enabled = false;
            panel2Buttons[3].GetComponent<Button>().enabled = false;
            panel3Buttons[3].GetComponent<Button>().enabled = false;
            panel4Buttons[3].GetComponent<Button>().enabled = false;
            panel5Buttons[3].GetComponent<Button>().enabled = false;
            panel6Buttons[3].GetComponent<Button>().enabled = false;
        }

        // Ability 4 uses image5. Both branches need panelNButtons[4] to exist in all six lists.
        if (ability[4])
        {
            panel1Buttons[4].GetComponent<Image>().sprite = image5;
            panel1Buttons[4].GetComponent<Image>().color = Color.white;

            panel2Buttons[4].GetComponent<Image>().sprite = image5;
            panel2Buttons[4].GetComponent<Image>().color = Color.white;

            panel3Buttons[4].GetComponent<Image>().sprite = image5;
            panel3Buttons[4].GetComponent<Image>().color = Color.white;

            panel4Buttons[4].GetComponent<Image>().sprite = image5;
            panel4Buttons[4].GetComponent<Image>().color = Color.white;

            panel5Buttons[4].GetComponent<Image>().sprite = image5;
            panel5Buttons[4].GetComponent<Image>().color = Color.white;

            panel6Buttons[4].GetComponent<Image>().sprite = image5;
            panel6Buttons[4].GetComponent<Image>().color = Color.white;
        }
        else
        {
            panel1Buttons[4].GetComponent<Button>().interactable = false;
            panel2Buttons[4].GetComponent<Button>().interactable = false;
            panel3Buttons[4].GetComponent<Button>().interactable = false;
            panel4Buttons[4].GetComponent<Button>().interactable = false;
            panel5Buttons[4].GetComponent<Button>().interactable = false;
            panel6Buttons[4].GetComponent<Button>().interactable = false;

            panel1Buttons[4].GetComponent<Button>().enabled = false;
            panel2Buttons[4].GetComponent<Button>().enabled = false;
            panel3Buttons[4].GetComponent<Button>().enabled = false;
            panel4Buttons[4].GetComponent<Button>().enabled = false;
            panel5Buttons[4].GetComponent<Button>().enabled = false;
            panel6Buttons[4].GetComponent<Button>().enabled = false;
        }

        // Ability 5 uses image6.
        if (ability[5])
        {
            panel1Buttons[5].GetComponent<Image>().sprite = image6;
            panel1Buttons[5].GetComponent<Image>().color = Color.white;

            panel2Buttons[5].GetComponent<Image>().sprite = image6;
            panel2Buttons[5].GetComponent<Image>().color = Color.white;

            panel3Buttons[5].GetComponent<Image>().sprite = image6;
            panel3Buttons[5].GetComponent<Image>().color = Color.white;

            panel4Buttons[5].GetComponent<Image>().sprite = image6;
            panel4Buttons[5].GetComponent<Image>().color = Color.white;

            panel5Buttons[5].GetComponent<Image>().sprite = image6;
            panel5Buttons[5].GetComponent<Image>().color = Color.white;

            panel6Buttons[5].GetComponent<Image>().sprite = image6;
            panel6Buttons[5].GetComponent<Image>().color = Color.white;
        }
        else
        {
            panel1Buttons[5].GetComponent<Button>().interactable = false;
            panel2Buttons[5].GetComponent<Button>().interactable = false;
            panel3Buttons[5].GetComponent<Button>().interactable = false;
            panel4Buttons[5].GetComponent<Button>().interactable = false;
            panel5Buttons[5].GetComponent<Button>().interactable = false;
            panel6Buttons[5].GetComponent<Button>().interactable = false;

            panel1Buttons[5].GetComponent<Button>().enabled = false;
            panel2Buttons[5].GetComponent<Button>().enabled = false;
            panel3Buttons[5].GetComponent<Button>().enabled = false;
            panel4Buttons[5].GetComponent<Button>().enabled = false;
            panel5Buttons[5].GetComponent<Button>().enabled = false;
            panel6Buttons[5].GetComponent<Button>().enabled = false;
        }

        // Ability 6 uses image7.
        if (ability[6])
        {
            panel1Buttons[6].GetComponent<Image>().sprite = image7;
            panel1Buttons[6].GetComponent<Image>().color = Color.white;

            panel2Buttons[6].GetComponent<Image>().sprite = image7;
            panel2Buttons[6].GetComponent<Image>().color = Color.white;

            panel3Buttons[6].GetComponent<Image>().sprite = image7;
            panel3Buttons[6].GetComponent<Image>().color = Color.white;

            panel4Buttons[6].GetComponent<Image>().sprite = image7;
            panel4Buttons[6].GetComponent<Image>().color = Color.white;

            panel5Buttons[6].GetComponent<Image>().sprite = image7;
            panel5Buttons[6].GetComponent<Image>().color = Color.white;

            panel6Buttons[6].GetComponent<Image>().sprite = image7;
            panel6Buttons[6].GetComponent<Image>().color = Color.white;
        }
        else
        {
            panel1Buttons[6].GetComponent<Button>().interactable = false;
            panel2Buttons[6].GetComponent<Button>().interactable = false;
            panel3Buttons[6].GetComponent<Button>().interactable = false;
            panel4Buttons[6].GetComponent<Button>().interactable = false;
            panel5Buttons[6].GetComponent<Button>().interactable = false;
            panel6Buttons[6].GetComponent<Button>().interactable = false;

            panel1Buttons[6].GetComponent<Button>().enabled = false;
            panel2Buttons[6].GetComponent<Button>().enabled = false;
            panel3Buttons[6].GetComponent<Button>().enabled = false;
            panel4Buttons[6].GetComponent<Button>().enabled = false;
            panel5Buttons[6].GetComponent<Button>().enabled = false;
            panel6Buttons[6].GetComponent<Button>().enabled = false;
        }

        // Ability 7 uses image8.
        if (ability[7])
        {
            panel1Buttons[7].GetComponent<Image>().sprite = image8;
            panel1Buttons[7].GetComponent<Image>().color = Color.white;

            panel2Buttons[7].GetComponent<Image>().sprite = image8;
            panel2Buttons[7].GetComponent<Image>().color = Color.white;

            panel3Buttons[7].GetComponent<Image>().sprite = image8;
            panel3Buttons[7].GetComponent<Image>().color = Color.white;

            panel4Buttons[7].GetComponent<Image>().sprite = image8;
            panel4Buttons[7].GetComponent<Image>().color = Color.white;

            panel5Buttons[7].GetComponent<Image>().sprite = image8;
            panel5Buttons[7].GetComponent<Image>().color = Color.white;

            panel6Buttons[7].GetComponent<Image>().sprite = image8;
            panel6Buttons[7].GetComponent<Image>().color = Color.white;
        }
        else
        {
            panel1Buttons[7].GetComponent<Button>().interactable = false;
            panel2Buttons[7].GetComponent<Button>().interactable = false;
            panel3Buttons[7].GetComponent<Button>().interactable = false;
            panel4Buttons[7].GetComponent<Button>().interactable = false;
            panel5Buttons[7].GetComponent<Button>().interactable = false;
            panel6Buttons[7].GetComponent<Button>().interactable = false;

            panel1Buttons[7].GetComponent<Button>().enabled = false;
            panel2Buttons[7].GetComponent<Button>().enabled = false;
            panel3Buttons[7].GetComponent<Button>().enabled = false;
            panel4Buttons[7].GetComponent<Button>().enabled = false;
            panel5Buttons[7].GetComponent<Button>().enabled = false;
            panel6Buttons[7].GetComponent<Button>().enabled = false;
        }

        // Ability 8 uses image9.
        if (ability[8])
        {
            panel1Buttons[8].GetComponent<Image>().sprite = image9;
            panel1Buttons[8].GetComponent<Image>().color = Color.white;

            panel2Buttons[8].GetComponent<Image>().sprite = image9;
            panel2Buttons[8].GetComponent<Image>().color = Color.white;

            panel3Buttons[8].GetComponent<Image>().sprite = image9;
            panel3Buttons[8].GetComponent<Image>().color = Color.white;

            panel4Buttons[8].GetComponent<Image>().sprite = image9;
            panel4Buttons[8].GetComponent<Image>().color = Color.white;

            panel5Buttons[8].GetComponent<Image>().sprite = image9;
            panel5Buttons[8].GetComponent<Image>().color = Color.white;

            panel6Buttons[8].GetComponent<Image>().sprite = image9;
            panel6Buttons[8].GetComponent<Image>().color = Color.white;
        }
        else
        {
            panel1Buttons[8].GetComponent<Button>().interactable = false;
            panel2Buttons[8].GetComponent<Button>().interactable = false;
            panel3Buttons[8].GetComponent<Button>().interactable = false;
            panel4Buttons[8].GetComponent<Button>().interactable = false;
            panel5Buttons[8].GetComponent<Button>().interactable = false;
            panel6Buttons[8].GetComponent<Button>().interactable = false;

            panel1Buttons[8].GetComponent<Button>().enabled = false;
            panel2Buttons[8].GetComponent<Button>().enabled = false;
            panel3Buttons[8].GetComponent<Button>().enabled = false;
            panel4Buttons[8].GetComponent<Button>().enabled = false;
            panel5Buttons[8].GetComponent<Button>().enabled = false;
            panel6Buttons[8].GetComponent<Button>().enabled = false;
        }

        // Ability 9, the last index, uses image10. ability must have at least ten entries, and
        // each panel list must also hold at least ten.
        if (ability[9])
        {
            panel1Buttons[9].GetComponent<Image>().sprite = image10;
            panel1Buttons[9].GetComponent<Image>().color = Color.white;

            panel2Buttons[9].GetComponent<Image>().sprite = image10;
            panel2Buttons[9].GetComponent<Image>().color = Color.white;

            panel3Buttons[9].GetComponent<Image>().sprite = image10;
            panel3Buttons[9].GetComponent<Image>().color = Color.white;

            panel4Buttons[9].GetComponent<Image>().sprite = image10;
            panel4Buttons[9].GetComponent<Image>().color = Color.white;

            panel5Buttons[9].GetComponent<Image>().sprite = image10;
            panel5Buttons[9].GetComponent<Image>().color = Color.white;

            panel6Buttons[9].GetComponent<Image>().sprite = image10;
            panel6Buttons[9].GetComponent<Image>().color = Color.white;
        }
        else
        {
            panel1Buttons[9].GetComponent<Button>().interactable = false;
            panel2Buttons[9].GetComponent<Button>().interactable = false;
            panel3Buttons[9].GetComponent<Button>().interactable = false;
            panel4Buttons[9].GetComponent<Button>().interactable = false;
            panel5Buttons[9].GetComponent<Button>().interactable = false;
            panel6Buttons[9].GetComponent<Button>().interactable = false;

            panel1Buttons[9].GetComponent<Button>().enabled = false;
            panel2Buttons[9].GetComponent<Button>().enabled = false;
            panel3Buttons[9].GetComponent<Button>().enabled = false;
            panel4Buttons[9].GetComponent<Button>().enabled = false;
            panel5Buttons[9].GetComponent<Button>().enabled = false;
            panel6Buttons[9].GetComponent<Button>().enabled = false;
        }
    }

    /// <summary>
    /// Draws the saved contents of the six slots. For an open slot, value 0 shows plus and a value
    /// k from 1 to 10 shows image k. Any other value falls through every branch and leaves the
    /// button's sprite as it was. A closed slot is made non-interactable and its sprite is left as
    /// set in the scene. Colours are never changed here, unlike in the PanelNButton methods.
    /// </summary>
    void PopulateSlots()
    {
        // Slot 1, index 0. It reads slotOn[0] and slot[0] as loaded in Awake.
        if (slotOn[0])
        {
            // For example, slot[0] = 3 skips the first two tests and lands on image3, which is
            // ability 2's sprite.
            if (slot[0] == 0)
            {
                buttons[0].GetComponent<Image>().sprite = plus;
            }
            else if (slot[0] == 1)
            {
                buttons[0].GetComponent<Image>().sprite = image1;
            }
            else if (slot[0] == 2)
            {
                buttons[0].GetComponent<Image>().sprite = image2;
            }
            else if (slot[0] == 3)
            {
                buttons[0].GetComponent<Image>().sprite = image3;
            }
            else if (slot[0] == 4)
            {
                buttons[0].GetComponent<Image>().sprite = image4;
            }
            else if (slot[0] == 5)
            {
                buttons[0].GetComponent<Image>().sprite = image5;
            }
            else if (slot[0] == 6)
            {
                buttons[0].GetComponent<Image>().sprite = image6;
            }
            else if (slot[0] == 7)
            {
                buttons[0].GetComponent<Image>().sprite = image7;
            }
            else if (slot[0] == 8)
            {
                buttons[0].GetComponent<Image>().sprite = image8;
            }
            else if (slot[0] == 9)
            {
                buttons[0].GetComponent<Image>().sprite = image9;
            }
            else if (slot[0] == 10)
            {
                buttons[0].GetComponent<Image>().sprite = image10;
            }
        }
        else
        {
            // Only interactable is cleared, not enabled. Slot1 itself has no slotOn check, so this
            // flag alone blocks clicks on a closed slot's button.
            buttons[0].GetComponent<Button>().interactable = false;
        }
        
        // Slot 2, index 1, using the same value-to-sprite mapping as slot 1.
        if (slotOn[1])
        {
            if (slot[1] == 0)
            {
                buttons[1].GetComponent<Image>().sprite = plus;
            }
            else if (slot[1] == 1)
            {
                buttons[1].GetComponent<Image>().sprite = image1;
            }
            else if (slot[1] == 2)
            {
                buttons[1].GetComponent<Image>().sprite = image2;
            }
            else if (slot[1] == 3)
            {
                buttons[1].GetComponent<Image>().sprite = image3;
            }
            else if (slot[1] == 4)
            {
                buttons[1].GetComponent<Image>().sprite = image4;
            }
            else if (slot[1] == 5)
            {
                buttons[1].GetComponent<Image>().sprite = image5;
            }
            else if (slot[1] == 6)
            {
                buttons[1].GetComponent<Image>().sprite = image6;
            }
            else if (slot[1] == 7)
            {
                buttons[1].GetComponent<Image>().sprite = image7;
            }
            else if (slot[1] == 8)
            {
                buttons[1].GetComponent<Image>().sprite = image8;
            }
            else if (slot[1] == 9)
            {
                buttons[1].GetComponent<Image>().sprite = image9;
            }
            else if (slot[1] == 10)
            {
                buttons[1].GetComponent<Image>().sprite = image10;
            }
        }
        else
        {
            // Closed slot 2 keeps its scene sprite but cannot be clicked.
            buttons[1].GetComponent<Button>().interactable = false;
        }

        // Slot 3
        if (slotOn[2])
        {
            // For example, slot[2] = 0 shows plus, meaning slot 3 is open but empty.
            if (slot[2] == 0)
            {
                buttons[2].GetComponent<Image>().sprite = plus;
            }
            else if (slot[2] == 1)
            {
                buttons[2].GetComponent<Image>().sprite = image1;
            }
            else if (slot[2] == 2)
            {
                buttons[2].GetComponent<Image>().sprite = image2;
            }
            else if (slot[2] == 3)
            {
                buttons[2].GetComponent<Image>().sprite = image3;
            }
            else if (slot[2] == 4)
            {
                buttons[2].GetComponent<Image>().sprite = image4;
            }
            else if (slot[2] == 5)
            {
                buttons[2].GetComponent<Image>().sprite = image5;
            }
            else if (slot[2] == 6)
            {
                buttons[2].GetComponent<Image>().sprite = image6;
            }
            else if (slot[2] == 7)
            {
                buttons[2].GetComponent<Image>().sprite = image7;
            }
            else if (slot[2] == 8)
            {
                buttons[2].GetComponent<Image>().sprite = image8;
            }
            else if (slot[2] == 9)
            {
                buttons[2].GetComponent<Image>().sprite = image9;
            }
            else if (slot[2] == 10)
            {
                buttons[2].GetComponent<Image>().sprite = image10;
            }
        }
        else
        {
            // Closed slot 3 becomes non-interactable.
            buttons[2].GetComponent<Button>().interactable = false;
        }

        // Slot 4
        if (slotOn[3])
        {
            // Slot 4, index 3, uses the same mapping, so value 10 shows image10.
            if (slot[3] == 0)
            {
                buttons[3].GetComponent<Image>().sprite = plus;
            }
            else if (slot[3] == 1)
            {
                buttons[3].GetComponent<Image>().sprite = image1;
            }
            else if (slot[3] == 2)
            {
                buttons[3].GetComponent<Image>().sprite = image2;
            }
            else if (slot[3] == 3)
            {
                buttons[3].GetComponent<Image>().sprite = image3;
            }
            else if (slot[3] == 4)
            {
                buttons[3].GetComponent<Image>().sprite = image4;
            }
            else if (slot[3] == 5)
            {
                buttons[3].GetComponent<Image>().sprite = image5;
            }
            else if (slot[3] == 6)
            {
                buttons[3].GetComponent<Image>().sprite = image6;
            }
            else if (slot[3] == 7)
            {
                buttons[3].GetComponent<Image>().sprite = image7;
            }
            else if (slot[3] == 8)
            {
                buttons[3].GetComponent<Image>().sprite = image8;
            }
            else if (slot[3] == 9)
            {
                buttons[3].GetComponent<Image>().sprite = image9;
            }
            else if (slot[3] == 10)
            {
                buttons[3].GetComponent<Image>().sprite = image10;
            }
        }
        else
        {
            // Closed slot 4 becomes non-interactable.
            buttons[3].GetComponent<Button>().interactable = false;
        }

        // Slot 5
        if (slotOn[4])
        {
            // Slot 5, index 4. For example, a stored 11 matches no branch and keeps the existing
            // sprite.
            if (slot[4] == 0)
            {
                buttons[4].GetComponent<Image>().sprite = plus;
            }
            else if (slot[4] == 1)
            {
                buttons[4].GetComponent<Image>().sprite = image1;
            }
            else if (slot[4] == 2)
            {
                buttons[4].GetComponent<Image>().sprite = image2;
            }
            else if (slot[4] == 3)
            {
                buttons[4].GetComponent<Image>().sprite = image3;
            }
            else if (slot[4] == 4)
            {
                buttons[4].GetComponent<Image>().sprite = image4;
            }
            else if (slot[4] == 5)
            {
                buttons[4].GetComponent<Image>().sprite = image5;
            }
            else if (slot[4] == 6)
            {
                buttons[4].GetComponent<Image>().sprite = image6;
            }
            else if (slot[4] == 7)
            {
                buttons[4].GetComponent<Image>().sprite = image7;
            }
            else if (slot[4] == 8)
            {
                buttons[4].GetComponent<Image>().sprite = image8;
            }
            else if (slot[4] == 9)
            {
                buttons[4].GetComponent<Image>().sprite = image9;
            }
            else if (slot[4] == 10)
            {
                buttons[4].GetComponent<Image>().sprite = image10;
            }
        }
        else
        {
            // Closed slot 5 becomes non-interactable.
            buttons[4].GetComponent<Button>().interactable = false;
        }

        // Slot 6
        if (slotOn[5])
        {
            // Slot 6, index 5, the last slot, so buttons and both slot arrays need at least six
            // entries.
            if (slot[5] == 0)
            {
                buttons[5].GetComponent<Image>().sprite = plus;
            }
            else if (slot[5] == 1)
            {
                buttons[5].GetComponent<Image>().sprite = image1;
            }
            else if (slot[5] == 2)
            {
                buttons[5].GetComponent<Image>().sprite = image2;
            }
            else if (slot[5] == 3)
            {
                buttons[5].GetComponent<Image>().sprite = image3;
            }
            else if (slot[5] == 4)
            {
                buttons[5].GetComponent<Image>().sprite = image4;
            }
            else if (slot[5] == 5)
            {
                buttons[5].GetComponent<Image>().sprite = image5;
            }
            else if (slot[5] == 6)
            {
                buttons[5].GetComponent<Image>().sprite = image6;
            }
            else if (slot[5] == 7)
            {
                buttons[5].GetComponent<Image>().sprite = image7;
            }
            else if (slot[5] == 8)
            {
                buttons[5].GetComponent<Image>().sprite = image8;
            }
            else if (slot[5] == 9)
            {
                buttons[5].GetComponent<Image>().sprite = image9;
            }
            else if (slot[5] == 10)
            {
                buttons[5].GetComponent<Image>().sprite = image10;
            }
        }
        else
        {
            // Closed slot 6 becomes non-interactable, which finishes the slot refresh started in
            // Awake.
            buttons[5].GetComponent<Button>().interactable = false;
        }
    }
}
