/*
 * Drives the player's ship. On start it reads saved stats and the control mode. Each frame it
 * moves the ship and keeps it in bounds, and a timed loop fires while a fire button is held.
 * Trigger contacts apply damage, power-ups, ability unlocks and coins. Health at or below zero is
 * caught in FixedUpdate and starts the Explosion coroutine, which moves the state from Playing
 * through Explosion and Invincible back to Playing; that state gates input, firing and damage. Gun
 * pickups switch four shot flags and start timed coroutines that return to the single shot, and
 * the public ability methods spawn prefabs at offsets from the ship.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class PlayerScript : MonoBehaviour
{
    /// <summary>
    /// Playing is the only state that takes damage. Explosion blocks movement, firing and
    /// power-ups. Invincible allows all three, because the damage branches require Playing.
    /// </summary>
    private enum State { Playing, Explosion, Invincible }

    private float blinkTimes = 10f;     // How many times should this object blink.
    private float blinkRate = 0.1f;     // Time interval when blinks occur
    private bool childrenOff;           // If children are off this bool is true.
    /// <summary>
    /// Seconds the ship waits below the screen, hidden, before it slides back up during respawn.
    /// </summary>
    private float shipInvincibleTime = 1.5f;
    /// <summary>
    /// Upward speed of the respawn slide in units per second. From y = -6 to -2.6 is 3.4 units, so
    /// the slide takes about 0.68 s.
    /// </summary>
    private float shipMove = 5f;
    public Slider healthSlider;

    // Children objects.
    public GameObject bullet2;
    public GameObject bullet3;
    public GameObject bullet4;
    public GameObject hit;
    public GameObject ship;
    public GameObject shield;
    public GameObject frontShield;
    public GameObject blueBeam;
    public GameObject blueBomb;
    public GameObject yellowBomb;
    public GameObject whiteBomb;
    public GameObject rocket;
    public GameObject sBeam;
    public GameObject lightning;
    /// <summary>
    /// While true, Fire spawns the s-prefixed variant of the current shot prefab. SBullet sets it
    /// and ResetSBullet clears it.
    /// </summary>
    private bool sBullet;


    // Sounds
    [SerializeField]
    private AudioClip explosion;
    [SerializeField]
    private AudioClip respawn;
    [SerializeField]
    private AudioClip engine;

    // Audio source
    private AudioSource aSource;

    /// <summary>
    /// Axis input is multiplied by this, then divided by 3 vertically and 2 horizontally, and
    /// applied as a per-frame distance.
    /// </summary>
    public float speed;

    // Shots objects.
    public GameObject shot;
    public GameObject sshot;
    public GameObject doubleShot;
    public GameObject sDoubleShot;
    public GameObject tripleShot;
    public GameObject sTripleShot;
    public GameObject quadraShot;
    public GameObject sQuadraShot;
    public GameObject flare;

    // Weapon bools.
    private bool sShot = false;
    private bool dShot = false;
    private bool tShot = false;
    private bool qShot = false;

    // Fire bool.
    private bool f = false;
    /// <summary>
    /// Set by FirePress and cleared by FireUnpress. The Firing coroutine samples it only after each
    /// 0.22 s wait.
    /// </summary>
    private bool firePressed;

    private State state = State.Playing;

    private int health;
    /// <summary>
    /// Counts how often the ship renderer has been switched back on during the blink. Explosion
    /// puts it back to zero after the loop, so the next respawn blinks the full number of times.
    /// </summary>
    private float blinkCount = 0;
    /// <summary>
    /// Makes FixedUpdate start Explosion once per death. It stays true until the whole respawn
    /// sequence has finished.
    /// </summary>
    private bool dead;
    // Counts the gun pick-ups, so only the newest gun's reset timer goes back to the single shot.
    private int gunPickups;

    /// <summary>
    /// min and max are the x bounds, minV and maxV the y bounds, all set in Start. move and moveV
    /// hold the last per-frame axis offsets.
    /// </summary>
    private float min, max, maxV, minV, move, moveV;

    private Select select;
    private string controlMode;
    /// <summary>
    /// Start sets one of these from the saved control mode. Update then clears the other two
    /// whenever one is active.
    /// </summary>
    private bool stick, buttons, phone;

    // Gun guides.
    public GameObject sCannon;
    public GameObject dCannon;
    public GameObject tCannon;
    public GameObject qCannon;

    // Object visualisations.
    public GameObject fShActivator;
    public GameObject shActivator;
    public GameObject buLight;
    public GameObject laserCannon;
    public GameObject bombCannons;
    public GameObject beamCannon;

    void Start()
    {
        // Set stats.
        if (Save.Instance.health != 0)
        {
            health = Save.Instance.health;
            healthSlider.maxValue = health;
            healthSlider.value = health;
        }
        else
        {
            health = 10;

            healthSlider.maxValue = health;
            healthSlider.value = health;
        }

        // Enable collision.
        GetComponent<Collider2D>().enabled = true;

        // Ship movement limits.
        max = Camera.main.orthographicSize * Screen.width / Screen.height - 0.2f;
        min = -max + 0.2f;

        // Measured from the world origin. Size 5 gives minV = -5 + 1.2 = -3.8 and maxV = 3.8 / 2 =
        // 1.9, so the ship stays in the lower part of the view.
        minV = -Camera.main.orthographicSize + 1.2f;
        maxV = -minV / 2f;

        // Set start variables
        SetPlayer();

        // Get audio source component.
        aSource = GetComponent<AudioSource>();

        // The firing loop runs for the component's lifetime and shoots only while firePressed is
        // set.
        StartCoroutine("Firing");

        // Get select toggle.
        controlMode = Save.Select;
        // A mode matching none of the three strings leaves all flags false, and Update then moves
        // nothing.
        if (controlMode == "Stick")
            stick = true;
        if (controlMode == "Buttons")
            buttons = true;
        if (controlMode == "Phone")
            phone = true;
    }

    /// <summary>
    /// Unity calls Awake before Start, so the volume is already muted when Start fetches the same
    /// AudioSource.
    /// </summary>
    void Awake()
    {
        // Set Audio Source
        if (Save.Instance.musicOff)
            GetComponent<AudioSource>().volume = 0f;
    }

    /// <summary>
    /// Puts the weapon back to the single shot and places the ship at its start position. Only
    /// Start calls it; Explosion repeats the same reset inline.
    /// </summary>
    private void SetPlayer()
    {
        f = false;
        sShot = true;
        dShot = false;
        tShot = false;
        qShot = false;

        transform.position = new Vector3(0, -2.7f, 0);

        // Set child properties
        SetChildren();
    }

    /// <summary>
    /// Death detection is separate from the damage in OnTriggerEnter2D, so several hits in one step
    /// all subtract before the explosion starts.
    /// </summary>
    void FixedUpdate()
    {
        if(!dead)
        {
            if(health <= 0)
            {
                dead = true;
                StartCoroutine("Explosion");
            }
        }
    }
    /// <summary>
    /// Enables a visual attachment for each ability code in the saved slots. Codes 1, 3 and 9 share
    /// the beam cannon, and 5, 7 and 10 share the bomb cannons. Nothing here disables an object,
    /// and a repeated code just activates the same object again.
    /// </summary>
    private void SetChildren()
    {
        int[] abilities = Save.Instance.slotAbility;

        for (int i = 0; i < abilities.Length; i++)
        {
            if(abilities[i] == 1 || abilities[i] == 3 || abilities[i] == 9)
                beamCannon.SetActive(true);
            if (abilities[i] == 2)
                shActivator.SetActive(true);
            if (abilities[i] == 4)
                buLight.SetActive(true);
            if (abilities[i] == 5 || abilities[i] == 7 || abilities[i] == 10)
                bombCannons.SetActive(true);
            if (abilities[i] == 6)
                laserCannon.SetActive(true);
            if (abilities[i] == 8)
                fShActivator.SetActive(true);
        }
    }

    void Update()
    {
        // The slider mirrors health every frame, so damage and repairs never need to touch it
        // directly.
        healthSlider.value = health;
        // Move the ship.
        if (state != State.Explosion)
        {
            // A timeScale of 0 means paused, and no movement is applied.
            if(Time.timeScale != 0)
            {
                // The first active mode in the order buttons, phone, stick clears the other flags,
                // so only one input scheme moves the ship from then on.
                if (buttons)
                {
                    phone = false;
                    stick = false;

                    // Translate gets no Time.deltaTime factor, so the distance is per frame: a
                    // vertical axis of 1 with speed 0.3 moves the ship 0.1 each frame.
                    moveV = CrossPlatformInputManager.GetAxis("Vertical") * speed / 3f;
                    move = CrossPlatformInputManager.GetAxis("Horizontal") * speed / 2;

                    transform.Translate(Vector3.up * moveV);
                    transform.Translate(Vector3.right * move);
                }

                if (phone)
                {
                    stick = buttons = false;

                    // Tilt control moves the ship by acceleration x/3 and y/4 each frame, without
                    // the speed factor.
                    transform.Translate(Input.acceleration.x / 3, Input.acceleration.y / 4, 0);
                }

                if (stick)
                {
                    buttons = phone = false;

                    // Stick mode reads axes named "V" and "H" instead of the Vertical and
                    // Horizontal axes.
                    moveV = CrossPlatformInputManager.GetAxis("V") * speed / 3f;
                    move = CrossPlatformInputManager.GetAxis("H") * speed / 2;

                    transform.Translate(Vector3.up * moveV);
                    transform.Translate(Vector3.right * move);
                }

                // Ship positioning.
                if (transform.position.y <= minV)
                    transform.position = new Vector3(transform.position.x, minV, transform.position.z);

                if (transform.position.y >= maxV)
                    transform.position = new Vector3(transform.position.x, maxV, transform.position.z);

                if (transform.position.x <= min)
                    transform.position = new Vector3(min, transform.position.y, transform.position.z);

                else if (transform.position.x >= max)
                    transform.position = new Vector3(max, transform.position.y, transform.position.z);
            }
        }
    }

    public void FirePress() { firePressed = true; }

    /// <summary>
    /// Samples firePressed after each 0.22 s wait, which gives at most about 4.5 shots per second
    /// while held. A press and release inside one wait produces no shot.
    /// </summary>
    private IEnumerator Firing()
    {
        // Unity's overloaded null check turns true once the component is destroyed, which ends the
        // loop.
        while(this != null)
        {
            yield return new WaitForSeconds(0.22f);
            if (firePressed == true)
                Fire();
        }
    }

    public void FireUnpress() { firePressed = false; }

    // Firing.
    public void Fire()
    {
        // Fire checks state and pause itself, so a direct call obeys the same rules as the timed
        // loop.
        if(state != State.Explosion)
        {
            if (Time.timeScale != 0)
            {
                    // Each active flag selects its cannon guide and spawns its prefab at the ship
                    // with no rotation. Guides are set again on every shot, so they follow the
                    // current flags even after a reset coroutine has changed them.
                    if (sShot)
                    {
                        // Activate single cannon.
                        sCannon.SetActive(true);
                        dCannon.SetActive(false);
                        tCannon.SetActive(false);
                        qCannon.SetActive(false);

                        if (sBullet == true)
                            Instantiate(sshot, transform.position, Quaternion.identity);
                        else
                            Instantiate(shot, transform.position, Quaternion.identity);
                    }

                    if (dShot)
                    {
                        // Activate double cannon.
                        sCannon.SetActive(false);
                        dCannon.SetActive(true);
                        tCannon.SetActive(false);
                        qCannon.SetActive(false);

                        if (sBullet == true)
                            Instantiate(sDoubleShot, transform.position, Quaternion.identity);
                        else
                            Instantiate(doubleShot, transform.position, Quaternion.identity);
                    }

                    if (tShot)
                    {
                        // Activate tripple cannon.
                        sCannon.SetActive(false);
                        dCannon.SetActive(false);
                        tCannon.SetActive(true);
                        qCannon.SetActive(false);

                        if (sBullet == true)
                            Instantiate(sTripleShot, transform.position, Quaternion.identity);
                        else
                            Instantiate(tripleShot, transform.position, Quaternion.identity);
                    }

                    if (qShot)
                    {
                    // Activate quadra cannon.
                    sCannon.SetActive(false);
                    dCannon.SetActive(false);
                    tCannon.SetActive(false);
                    qCannon.SetActive(true);


                    if (sBullet == true)
                        Instantiate(sQuadraShot, transform.position, Quaternion.identity);
                    else
                        Instantiate(quadraShot, transform.position, Quaternion.identity);
                    }
            }
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        // COLLISIONS WITH THIS OBJECT.
        // Power-up collisions.
        // Repair.
        if (state != State.Explosion && collision.tag == "repair")
        {
            // A saved repair of 0 means the default of 10. Either amount is capped at the slider
            // maximum. Example: health 8, maximum 10, repair 5 gives 13 > 10, so health becomes
            // 10.
            if(Save.Instance.repair != 0)
            {
                if (health + Save.Instance.repair <= healthSlider.maxValue)
                    health = health + Save.Instance.repair;
                else
                    health = System.Convert.ToInt32(healthSlider.maxValue);
            }
            else
            {
                if (health + 10 < healthSlider.maxValue)
                    health = health + 10;
                else
                    health = System.Convert.ToInt32(healthSlider.maxValue);
            }
            Destroy(collision.gameObject);
        }

        // Double cannon.
        if (state != State.Explosion && collision.tag == "gun1")
        {
            // bullet2..bullet4 are exclusive indicators matching the double, triple and quadra
            // flags. Each pickup turns on its own and off the other two.
            bullet2.SetActive(true);
            bullet3.SetActive(false);
            bullet4.SetActive(false);

            sShot = false;
            dShot = true;
            tShot = false;
            qShot = false;

            // Every gun pickup starts a new reset coroutine. Older ones are not stopped, but their
            // ticket check makes them exit without reverting.
            StartCoroutine("ResetDoubleShot");
            Destroy(collision.gameObject);

            // Activate double cannon.
            sCannon.SetActive(false);
            dCannon.SetActive(true);
            tCannon.SetActive(false);
            qCannon.SetActive(false);
        }
        // Triple cannon.
        if (state != State.Explosion && collision.tag == "gun2")
        {
            // Activate tripple cannon.
            sCannon.SetActive(false);
            dCannon.SetActive(false);
            tCannon.SetActive(true);
            qCannon.SetActive(false);

            bullet2.SetActive(false);
            bullet3.SetActive(true);
            bullet4.SetActive(false);

            sShot = false;
            dShot = false;
            tShot = true;
            qShot = false;

            StartCoroutine("ResetTripleShot");
            Destroy(collision.gameObject);
        }
        // Quadra cannon.
        if (state != State.Explosion && collision.tag == "gun3")
        {
            // Activate quadra cannon.
            sCannon.SetActive(false);
            dCannon.SetActive(false);
            tCannon.SetActive(false);
            qCannon.SetActive(true);

            bullet2.SetActive(false);
            bullet3.SetActive(false);
            bullet4.SetActive(true);

            sShot = false;
            dShot = false;
            tShot = false;
            qShot = true;

            StartCoroutine("ResetQuadraShot");
            Destroy(collision.gameObject);
        }

        // Enemy ship collision.
        if (collision.tag == "Enemy")
        {
            // Enemy, beam, bomb and meteor damage applies only in Playing. One hit can push health
            // below zero, and FixedUpdate treats any value at or below zero as death.
            if (state == State.Playing)
            {
                if (health > 0)
                {
                    // Each damaging object supplies its own amount through its Dammage component.
                    // Without that component GetComponent returns null and this call throws.
                    int dam = collision.gameObject.GetComponent<Dammage>().GetDammage();
                    health = health - dam;
                }

                // The hit effects are parented to the ship, so they move with it. Any still active
                // when a respawn blink starts are hidden and later restored.
                Instantiate(hit, transform.position, transform.rotation, transform);
                Instantiate(hit, transform.position, transform.rotation, transform);
                Instantiate(hit, transform.position, transform.rotation, transform);
                Destroy(collision.gameObject);
            }
        }

        if (collision.tag == "Beam" || collision.tag == "bomb" || collision.tag == "BSBeam")
        {
            if (state == State.Playing)
            {
                if (health > 0)
                {
                    int dam = collision.gameObject.GetComponent<Dammage>().GetDammage();
                    health = health - dam;
                }

                Instantiate(hit, transform.position, transform.rotation, transform);
                Destroy(collision.gameObject);
            }
        }


        // Metor collision.
        if (collision.tag == "Metor" && state == State.Playing)
        {
            if (health > 0)
            {
                int dam = collision.gameObject.GetComponent<Dammage>().GetDammage();
                health = health - dam;
            }

            Instantiate(hit, transform.position, transform.rotation, transform);
            Instantiate(hit, transform.position, transform.rotation, transform);
            Instantiate(hit, transform.position, transform.rotation, transform);
            Destroy(collision.gameObject);
        }

        // Abilities.
        if (collision.tag == "Ability1")
        {
            // Button highlight.
            Save.Instance.slots[0] = true;

            // Button state.
            Save.Instance.abilities[0] = true;

            // Destroy item
            Destroy(collision.gameObject);
            // Google games achievement.
            Social.ReportProgress("ACHIEVEMENT_ID_1", 100.0, (bool success) => { });
        }

        if (collision.tag == "Ability2")
        {
            // Button highlight.
            Save.Instance.slots[0] = true;

            // Button state.
            Save.Instance.abilities[1] = true;

            // Destroy item
            Destroy(collision.gameObject);
            // Google games achievement.
            Social.ReportProgress("ACHIEVEMENT_ID_2", 100.0, (bool success) => { });
        }

        if (collision.tag == "Ability3")
        {
            // Button highlight.
            Save.Instance.slots[0] = true;

            // Button state.
            Save.Instance.abilities[2] = true;

            // Destroy item
            Destroy(collision.gameObject);
            // Google games achievement.
            Social.ReportProgress("ACHIEVEMENT_ID_3", 100.0, (bool success) => { });
        }

        if (collision.tag == "Ability4")
        {
            // Button highlight.
            Save.Instance.slots[0] = true;

            // Button state.
            Save.Instance.abilities[3] = true;

            // Destroy item
            Destroy(collision.gameObject);

            // Google games achievement.
            Social.ReportProgress("ACHIEVEMENT_ID_4", 100.0, (bool success) => { });
        }

        if (collision.tag == "Ability5")
        {
            // Button highlight.
            Save.Instance.slots[0] = true;

            // Button state.
            Save.Instance.abilities[4] = true;

            // Destroy item
            Destroy(collision.gameObject);
            // Google games achievement.
            Social.ReportProgress("ACHIEVEMENT_ID_5", 100.0, (bool success) => { });
        }

        if (collision.tag == "Ability6")
        {
            // Button highlight.
            Save.Instance.slots[0] = true;

            // Button state.
            Save.Instance.abilities[5] = true;

            // Destroy item
            Destroy(collision.gameObject);
            // Google games achievement.
            Social.ReportProgress("ACHIEVEMENT_ID_6", 100.0, (bool success) => { });
        }
        if (collision.tag == "Ability7")
        {
            // Button highlight.
            Save.Instance.slots[0] = true;

            // Button state.
            Save.Instance.abilities[6] = true;

            // Destroy item
            Destroy(collision.gameObject);
            // Google games achievement.
            Social.ReportProgress("ACHIEVEMENT_ID_7", 100.0, (bool success) => { });
        }
        if (collision.tag == "Ability8")
        {
            // Button highlight.
            Save.Instance.slots[0] = true;

            // Button state.
            Save.Instance.abilities[7] = true;

            // Destroy item
            Destroy(collision.gameObject);
            // Google games achievement.
            Social.ReportProgress("ACHIEVEMENT_ID_8", 100.0, (bool success) => { });
        }
        if (collision.tag == "Ability9")
        {
            // Button highlight.
            Save.Instance.slots[0] = true;

            // Button state.
            Save.Instance.abilities[8] = true;

            // Destroy item
            Destroy(collision.gameObject);
            // Google games achievement.
            Social.ReportProgress("ACHIEVEMENT_ID_9", 100.0, (bool success) => { });
        }
        if (collision.tag == "Ability10")
        {
            // Button highlight.
            Save.Instance.slots[0] = true;

            // Button state.
            Save.Instance.abilities[9] = true;

            // Destroy item
            Destroy(collision.gameObject);
            // Google games achievement.
            Social.ReportProgress("ACHIEVEMENT_ID_10", 100.0, (bool success) => { });
        }
        // BOSS COINS
        if (collision.tag == "BossCoin1")
        {
            // BossCoinN awards 500*N coins, 1000*N with doubleCoin and 2000*N with quadraCoin.
            // quadraCoin is checked first, so it wins when both are set. Example: BossCoin3 gives
            // 1500, 3000 or 6000.
            if (Save.Instance.quadraCoin)
                Save.Instance.coins = Save.Instance.coins + 2000;
            else
            {
                if (Save.Instance.doubleCoin)
                    Save.Instance.coins = Save.Instance.coins + 1000;
                else
                    Save.Instance.coins = Save.Instance.coins + 500;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin2")
        {
            if (Save.Instance.quadraCoin)
                Save.Instance.coins = Save.Instance.coins + 4000;
            else
            {
                if (Save.Instance.doubleCoin)
                    Save.Instance.coins = Save.Instance.coins + 2000;
                else
                    Save.Instance.coins = Save.Instance.coins + 1000;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin3")
        {
            if (Save.Instance.quadraCoin)
                Save.Instance.coins = Save.Instance.coins + 6000;
            else
            {
                if (Save.Instance.doubleCoin)
                    Save.Instance.coins = Save.Instance.coins + 3000;
                else
                    Save.Instance.coins = Save.Instance.coins + 1500;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin4")
        {
            if (Save.Instance.quadraCoin)
                Save.Instance.coins = Save.Instance.coins + 8000;
            else
            {
                if (Save.Instance.doubleCoin)
                    Save.Instance.coins = Save.Instance.coins + 4000;
                else
                    Save.Instance.coins = Save.Instance.coins + 2000;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin5")
        {
            if (Save.Instance.quadraCoin)
                Save.Instance.coins = Save.Instance.coins + 10000;
            else
            {
                if (Save.Instance.doubleCoin)
                    Save.Instance.coins = Save.Instance.coins + 5000;
                else
                    Save.Instance.coins = Save.Instance.coins + 2500;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin6")
        {
            if (Save.Instance.quadraCoin)
                Save.Instance.coins = Save.Instance.coins + 12000;
            else
            {
                if (Save.Instance.doubleCoin)
                    Save.Instance.coins = Save.Instance.coins + 6000;
                else
                    Save.Instance.coins = Save.Instance.coins + 3000;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin7")
        {
            if (Save.Instance.quadraCoin)
                Save.Instance.coins = Save.Instance.coins + 14000;
            else
            {
                if (Save.Instance.doubleCoin)
                    Save.Instance.coins = Save.Instance.coins + 7000;
                else
                    Save.Instance.coins = Save.Instance.coins + 3500;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin8")
        {
            if (Save.Instance.quadraCoin)
                Save.Instance.coins = Save.Instance.coins + 16000;
            else
            {
                if (Save.Instance.doubleCoin)
                    Save.Instance.coins = Save.Instance.coins + 8000;
                else
                    Save.Instance.coins = Save.Instance.coins + 4000;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin9")
        {
            if (Save.Instance.quadraCoin)
                Save.Instance.coins = Save.Instance.coins + 18000;
            else
            {
                if (Save.Instance.doubleCoin)
                    Save.Instance.coins = Save.Instance.coins + 9000;
                else
                    Save.Instance.coins = Save.Instance.coins + 4500;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin10")
        {
            if (Save.Instance.quadraCoin)
                Save.Instance.coins = Save.Instance.coins + 20000;
            else
            {
                if (Save.Instance.doubleCoin)
                    Save.Instance.coins = Save.Instance.coins + 10000;
                else
                    Save.Instance.coins = Save.Instance.coins + 5000;
            }
            Destroy(collision.gameObject);
        }
    }

    // Explosion (resets ship position).
    private IEnumerator Explosion()
    {
        // Set state to explosion.
        dead = true;
        // Disable ship collider
        GetComponent<Collider2D>().enabled = false;
        // Explosion runs once per death, triggered from FixedUpdate. It disables the collider,
        // decrements the shared lives count, plays the effects, hides the ship and moves it below
        // the screen. It then slides the ship back up, restores health and the single shot, blinks
        // while Invincible, and ends in Playing.
        GamePlayController.lives--;
        // Play explosion sound.
        aSource.PlayOneShot(explosion);
        // The state changes after the collider is off, so no contact is handled as Playing once
        // the sequence has begun.
        state = State.Explosion;

        // Plaay explosion
        Instantiate(hit, transform.position, transform.rotation, transform);

        // Wait for a while.
        yield return new WaitForSeconds(0.5f);

        // The sprite stays visible for the first 0.5 s so the hit effect plays on the ship before
        // it vanishes.
        ship.GetComponent<SpriteRenderer>().enabled = false;


        aSource.PlayOneShot(respawn);

        // Place player outside stage.
        transform.position = new Vector3(0, -6f, 0f);

        // Wait for a while before moving.
        yield return new WaitForSeconds(shipInvincibleTime);

        ship.GetComponent<SpriteRenderer>().enabled = true;


        // x is pinned to 0 and y rises shipMove*deltaTime per frame; yield return 0 waits one
        // frame. The loop stops on the first frame with y ≥ -2.6, so the final y can overshoot
        // slightly.
        while (transform.position.y < -2.6)
        {
            float move = shipMove * Time.deltaTime;
                transform.position = new Vector3(0, transform.position.y + move, 0);
            yield return 0;
        }

        // Uses the same health rule as Start, so each life starts at full saved health or 10.
        if (Save.Instance.health != 0)
        {
            health = Save.Instance.health;
            healthSlider.maxValue = health;
            healthSlider.value = health;
        }
        else
        {
            health = 10;

            healthSlider.maxValue = health;
            healthSlider.value = health;
        }

        // Activate fire.
        f = false;

        // Reset the ship and the cannon.

        bullet2.SetActive(false);
        bullet3.SetActive(false);
        bullet4.SetActive(false);

        // Pending reset coroutines may still finish after this, but they only set sShot and clear
        // their own flag, which already matches this state.
        sShot = true;
        dShot = false;
        tShot = false;
        qShot = false;


        // Invincible lets movement and firing resume while every damage branch, which requires
        // Playing, is skipped until the blink ends.
        state = State.Invincible;

        // Restore collider.
        GetComponent<Collider2D>().enabled = true;

        // Every shown child except one named exactly "Ship" is hidden during the blink. This
        // includes shields and effects spawned as children, and the hidden children are re-enabled
        // after the blink.
        List<GameObject> hidden = new List<GameObject>();
        // Iterating a Transform yields only its direct children.
        foreach (Transform t in transform)
        {
            if(t.gameObject.name != "Ship" && t.gameObject.activeSelf)
            {
                hidden.Add(t.gameObject);
                t.gameObject.SetActive(false);
            }
        }

        // Blink the ship predifined number of times (with predifined interval).
        // while player is invincible.
        while (blinkCount < blinkTimes)
        {
            // Toggles every 0.1 s and counts each switch back on. With blinkTimes 10 that is 20
            // iterations, about 2 s, and the loop always ends with the renderer on.
            ship.GetComponent<Renderer>().enabled = !ship.GetComponent<Renderer>().enabled;

            if(ship.GetComponent<Renderer>().enabled == true)
            {
                blinkCount++;
            }
            yield return new WaitForSeconds(blinkRate);
        }

        // Reset blink counter.
        blinkCount = 0;

        // Restore collider.
        GetComponent<Collider2D>().enabled = true;

        // Enable ship.
        ship.GetComponent<SpriteRenderer>().enabled = true;

        foreach (GameObject g in hidden)
        {
            // A hidden child may be destroyed during the blink. Destroyed objects compare equal to
            // null, so they are skipped.
            if (g != null)
                g.SetActive(true);
        }

        // Clearing dead last lets FixedUpdate detect the next death. Health was restored earlier,
        // so this can't retrigger at once.
        dead = false;
        // Set state to playing.
        state = State.Playing;
    }

    IEnumerator ResetDoubleShot()
    {
        // Takes a ticket from gunPickups, and after the delay only the holder of the newest ticket
        // reverts. Example: gun1 at 0 s takes ticket 1 and gun2 at 4 s takes ticket 2. At 10 s
        // ticket 1 no longer matches and exits, and at 14 s ticket 2 reverts.
        int pickup = ++gunPickups;
        // Activate single cannon.
        sCannon.SetActive(true);
        dCannon.SetActive(false);
        tCannon.SetActive(false);
        qCannon.SetActive(false);

        int t;
        // The saved duration in seconds for the double shot is at index 0; 0 means the default of
        // 10 s.
        if(Save.Instance.abilitiesT[0] != 0)
            t = Save.Instance.abilitiesT[0];
        else
            t = 10;
        yield return new WaitForSeconds(t);
        if (pickup != gunPickups)
            yield break;

        // Reset shot type.
        sShot = true;
        dShot = false;
        bullet2.SetActive(false);
    }
    IEnumerator ResetTripleShot()
    {
        int pickup = ++gunPickups;
        // Activate single cannon.
        sCannon.SetActive(true);
        dCannon.SetActive(false);
        tCannon.SetActive(false);
        qCannon.SetActive(false);

        int t;
        // The triple shot duration is at index 1, with the same default of 10 s when it is 0.
        if (Save.Instance.abilitiesT[1] != 0)
            t = Save.Instance.abilitiesT[1];
        else
            t = 10;

        yield return new WaitForSeconds(t);
        if (pickup != gunPickups)
            yield break;

        // Reset shot type.
        sShot = true;
        tShot = false;
        bullet3.SetActive(false);
    }

    IEnumerator ResetQuadraShot()
    {
        int pickup = ++gunPickups;
        // Activate single cannon.
        sCannon.SetActive(true);
        dCannon.SetActive(false);
        tCannon.SetActive(false);
        qCannon.SetActive(false);

        int t;
        // The quadra shot duration is at index 2, with the same default of 10 s when it is 0.
        if (Save.Instance.abilitiesT[2] != 0)
            t = Save.Instance.abilitiesT[2];
        else
            t = 10;

        yield return new WaitForSeconds(t);
        if (pickup != gunPickups)
            yield break;

        // Reset shot type.
        sShot = true;
        qShot = false;
        bullet4.SetActive(false);
    }

    public void Shield()
    {
        // Shields are spawned as children, so they follow the ship and are hidden and restored by
        // the respawn blink.
        Instantiate(shield, transform.position, Quaternion.identity, transform);
    }

    public void FrontShield()
    {
        Instantiate(frontShield, transform.position, Quaternion.identity, transform);
    }

    public void Mine()
    {
        // The two-argument Vector3 constructor sets z to 0. The flare is not parented, so it stays
        // where it was dropped.
        Instantiate(flare, new Vector3(transform.position.x + 0.23f, transform.position.y + 0.02f), Quaternion.identity);
    }

    public void BlueBeam()
    {
        // The beam is parented to the ship at a fixed offset, so it moves with it.
        Instantiate(blueBeam, new Vector3(transform.position.x - 0.112f, transform.position.y + 2.354f), Quaternion.identity, transform);
    }
    public void BlueBomb()
    {
        // The bombs, rockets and SBeam are spawned unparented at the ship's position or an offset
        // from it, so they don't follow the ship.
        Instantiate(blueBomb, new Vector3(transform.position.x, transform.position.y), Quaternion.identity);
    }
    public void YellowBomd()
    {
        Instantiate(yellowBomb, new Vector3(transform.position.x, transform.position.y), Quaternion.identity);
    }
    public void WhiteBomb()
    {
        Instantiate(whiteBomb, new Vector3(transform.position.x, transform.position.y), Quaternion.identity);
    }
    public void Rockets()
    {
        Instantiate(rocket, new Vector3(transform.position.x, transform.position.y), Quaternion.identity);
    }
    public void SBeam()
    {
        Instantiate(sBeam, new Vector3(transform.position.x + 0.135f, transform.position.y + 1.727f), Quaternion.identity);
    }

    public void SBullet()
    {
        // The flag takes effect on the next Fire tick. The lightning effect is parented so it
        // rides on the ship.
        sBullet = true;
        Instantiate(lightning, new Vector3(transform.position.x - 0.0086f, transform.position.y + 0.866f), Quaternion.identity, transform);
        // Each call starts its own reset coroutine, with no ticket like the gun resets use.
        StartCoroutine("ResetSBullet");
    }

    IEnumerator ResetSBullet()
    {

        int t;
        // The lightning duration is read from abilitiesT index 5 and falls back to 10 s when that
        // entry is 0.
        if (Save.Instance.abilitiesT[5] != 0)
            t = Save.Instance.abilitiesT[5];
        else
            t = 10;

        yield return new WaitForSeconds(t);

        // Reset shot type.
        sBullet = false;
        // GameObject.Find returns the first active object with that exact name, so only one such
        // object is removed per reset.
        Destroy(GameObject.Find("lightning(Clone)"));
    }
}
