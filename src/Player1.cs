/*
 * Drives one player ship: it loads health, control mode and ability slots from Save.Instance,
 * moves and clamps the ship every frame, fires shot prefabs on a timer, and reacts to trigger
 * contacts with pickups, hazards and coins. Health, position and gun changes are passed to
 * ch.SendMsg as key and value strings. FixedUpdate notices when health reaches zero and starts the
 * Explosion coroutine, which respawns the ship, restores health and the single gun, and blinks
 * before play resumes. Timed upgrades are reverted by coroutines whose durations come from
 * Save.Instance.abilitiesT, falling back to 10 seconds when the saved value is zero.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Player1 : MonoBehaviour
{
    public Slider healthSlider;
    public GameObject bullet2, bullet3, bullet4;
    public GameObject hit, ship, shield, frontShield, blueBeam, blueBomb, yellowBomb, whiteBomb, rocket, sBeam, lightning;
    /// <summary>
    /// While true, Fire picks the s-prefixed variant of whichever gun is active; SBullet sets it
    /// and ResetSBullet clears it.
    /// </summary>
    bool sBullet;
    [SerializeField]
    AudioClip explosion;
    [SerializeField]
    AudioClip respawn, engine;
    AudioSource aSource;
    public float speed;
    /// <summary>
    /// Respawn timing: the ship stays hidden for shipInvincibleTime seconds, rises at shipMove
    /// units per second, then toggles visibility every blinkRate seconds until it has reappeared
    /// blinkTimes times.
    /// </summary>
    float blinkTimes = 10f, blinkRate = 0.1f, shipInvincibleTime = 1.5f, shipMove = 5f;
    public GameObject shot, sshot, doubleShot, sDoubleShot, tripleShot, sTripleShot, quadraShot, sQuadraShot;
    public GameObject flare;
    /// <summary>
    /// At most one of sShot, dShot, tShot and qShot is set by SetPlayer, the gun pickups and
    /// Explosion; Fire spawns a prefab for each flag that is true.
    /// </summary>
    bool sShot, dShot, tShot, qShot, f;
    bool firePressed;

    /// <summary>
    /// Never initialised, so it starts at the enum's first value, Playing.
    /// </summary>
    State state;
    /// <summary>
    /// Current hit points. Damage from most hazards is subtracted without a floor, so it can drop
    /// below zero; FixedUpdate treats any value of zero or less as death.
    /// </summary>
    public int health;

    private float blinkCount;
    /// <summary>
    /// Set once health hits zero so FixedUpdate starts only one Explosion; Explosion clears it at
    /// the very end.
    /// </summary>
    private bool dead;
    // Counts the gun pick-ups, so only the newest gun's reset timer goes back to the single shot.
    int gunPickups;
    /// <summary>
    /// Replaced in Start by the ConnectionHandler on the object tagged "CH" if one exists;
    /// otherwise the instance created here is kept.
    /// </summary>
    ConnectionHandler ch = new ConnectionHandler();

    /// <summary>
    /// Order matters: ch must be resolved before the first SendMsg, and the screen bounds are
    /// computed before SetPlayer places the ship.
    /// </summary>
    private void Start()
    {
        if (GetComponent<AudioSource>())
        {
            if (Save.Instance.musicOff)
            {
                GetComponent<AudioSource>().volume = 0;
            }
        }
        if (GameObject.FindGameObjectWithTag("CH"))
        {
            ch = GameObject.FindGameObjectWithTag("CH").GetComponent<ConnectionHandler>();
        }

        // A saved health of zero means no upgrade is stored, so 10 is used. The slider's maximum
        // is set to the starting health, and the repair pickups later cap healing at that maximum.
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
        ch.SendMsg("maxHealth", health.ToString());


        GetComponent<Collider2D>().enabled = true;

        // Horizontal limit from the camera's half height times the aspect ratio. Example: size 5
        // on a 1920 by 1080 screen gives 5*1920/1080 = 8.89, so max = 8.69 and min = -8.49. The
        // multiplication runs first, so the int division is done in float.
        max = Camera.main.orthographicSize * Screen.width / Screen.height - 0.2f;
        min = -max + 0.2f;
        // Vertical range: with size 5, minV = -3.8 and maxV = -1, which keeps the ship in the
        // lower part of the view.
        minV = -Camera.main.orthographicSize + 1.2f;
        maxV = -1.0f;
        SetPlayer();

        aSource = GetComponent<AudioSource>();
        // Runs for the life of the object; shots are only spawned while firePressed is set.
        StartCoroutine(Firing());
        // Only the exact strings "Stick", "Buttons" and "Phone" set a mode. With any other value
        // all three flags stay false, and in Update only the arrow keys move the ship.
        controlMode = Save.Select;
        if (controlMode == "Stick")
        {
            stick = true;
        }
        if (controlMode == "Buttons")
        {
            buttons = true;
        }
        if (controlMode == "Phone")
        {
            phone = true;
        }
    }

    public GameObject sCannon, dCannon, tCannon, qCannon, fShActivator, shActivator, buLight, laserCannon, bombCannons, beamCannon;
    /// <summary>
    /// Each saved slot value from 1 to 10 switches on an ability child and reports it with a short
    /// key through ch. Several values share a child (1, 3 and 9 all enable beamCannon; 5, 7 and 10
    /// enable bombCannons). Values outside 1 to 10 are ignored, and repeated values simply activate
    /// and send again.
    /// </summary>
    private void SetChildren()
    {
        int[] abilities = Save.Instance.slotAbility;
        for (int i = 0; i < abilities.Length; i++)
        {
            if (abilities[i] == 1)
            {
                beamCannon.SetActive(true);
                ch.SendMsg("sp", "bC");
            }
            if (abilities[i] == 2)
            {
                shActivator.SetActive(true);
                ch.SendMsg("sp", "shA");
            }
            if (abilities[i] == 3)
            {
                beamCannon.SetActive(true);
                ch.SendMsg("sp", "bC");
            }
            if (abilities[i] == 4)
            {
                buLight.SetActive(true);
                ch.SendMsg("sp", "buL");
            }
            if (abilities[i] == 5)
            {
                bombCannons.SetActive(true);
                ch.SendMsg("sp", "boC");
            }
            if (abilities[i] == 6)
            {
                laserCannon.SetActive(true);
                ch.SendMsg("sp", "lC");
            }
            if (abilities[i] == 7)
            {
                bombCannons.SetActive(true);
                ch.SendMsg("sp", "boC");
            }
            if (abilities[i] == 8)
            {
                fShActivator.SetActive(true);
                ch.SendMsg("sp", "fsA");
            }
            if (abilities[i] == 9)
            {
                beamCannon.SetActive(true);
                ch.SendMsg("sp", "bC");
            }
            if (abilities[i] == 10)
            {
                bombCannons.SetActive(true);
                ch.SendMsg("sp", "boC");
            }
        }
    }
    /// <summary>
    /// Resets to the single gun and the start point (0, -2.7), then enables the ability children
    /// for the saved slots.
    /// </summary>
    private void SetPlayer()
    {
        f = false;
        sShot = true;
        dShot = false;
        tShot = false;
        qShot = false;
        transform.position = new Vector3(0.0f, -2.7f, 0.0f);
        SetChildren();
    }
    /// <summary>
    /// Death is checked here rather than in the collision handler, so damage from any source is
    /// caught; the dead flag keeps a second Explosion from starting while health stays at or below
    /// zero.
    /// </summary>
    void FixedUpdate()
    {
        if (dead == false)
        {
            if (health <= 0)
            {
                dead = true;
                ch.SendMsg("e", true.ToString());
                StartCoroutine(Explosion());
            }
        }
    }
    float min, max, maxV, minV, move, moveV;
    /// <summary>
    /// Movement uses Translate with no Time.deltaTime factor, so speed is in units per frame and
    /// the ship moves faster at higher frame rates. Input is ignored while exploding or paused with
    /// timeScale 0.
    /// </summary>
    void Update()
    {
        // The slider mirrors health every frame, so code that changes health need not update it.
        healthSlider.value = health;
        // Sends the position as "x:y" every frame, even while exploding.
        ch.SendMsg("position", transform.position.x.ToString() + ":" + transform.position.y.ToString());
        if (state != State.Explosion && Time.timeScale != 0)
        {
            // Each mode branch clears the other two flags, so only one mode stays active after the
            // first frame.
            if (buttons)
            {
                phone = false;
                stick = false;
                moveV = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical") * speed;
                move = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal") * speed;
                transform.Translate(Vector3.up * moveV);
                transform.Translate(Vector3.right * move);
            }
            if (phone)
            {
                stick = buttons = false;
                // Tilt moves the ship directly: x by a third and y by a quarter of the
                // accelerometer reading per frame, and the sign of the x tilt picks the facing.
                transform.Translate(Input.acceleration.x / 3, Input.acceleration.y / 4, 0);
                
                if (Input.acceleration.x > 0)
                {
                    transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    transform.localScale = new Vector3(-1, 1, 1);
                }
            }
            if (stick)
            {
                buttons = phone = false;
                // The stick axes are scaled down from speed, by a third vertically and by half
                // horizontally.
                moveV = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("V") * speed / 3;
                move = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("H") * speed / 2;
                transform.Translate(Vector3.up * moveV);
                transform.Translate(Vector3.right * move);
            }
            
            // Mirrors the sprite by the sign of move. In phone mode move is never assigned, so it
            // keeps its default of 0 and this block leaves the tilt facing alone.
            if (move < 0)
            {
                transform.localScale = new Vector3(-1, 1, 1);
            }
            else if (move > 0)
            {
                transform.localScale = new Vector3(1, 1, 1);
            }

            // Clamping runs after the mode movement and before the arrow keys, so an arrow key
            // offset made in this frame is pulled back inside the bounds on the next frame.
            if (transform.position.y <= minV)
            {
                transform.position = new Vector3(transform.position.x, minV, transform.position.z);
            }
            if (transform.position.y >= maxV)
            {
                transform.position = new Vector3(transform.position.x, maxV, transform.position.z);

            }

            if (transform.position.x <= min)
            {
                transform.position = new Vector3(min, transform.position.y, transform.position.z);
            }
            else if (transform.position.x >= max)
            {
                transform.position = new Vector3(max, transform.position.y, transform.position.z);
            }


            // Arrow keys work in every control mode, including when no mode flag is set.
            if (Input.GetKey(KeyCode.DownArrow))
            {
                transform.Translate(Vector3.down * speed);
            }
            if (Input.GetKey(KeyCode.UpArrow))
            {
                transform.Translate(Vector3.up * speed);
            }
            if (Input.GetKey(KeyCode.RightArrow))
            {
                transform.Translate(Vector3.right * speed);
            }
            if (Input.GetKey(KeyCode.LeftArrow))
            {
                transform.Translate(Vector3.left * speed);
            }
           
        }

    }
    /// <summary>
    /// FirePress and FireUnpress only toggle the flag; the Firing loop does the actual shooting.
    /// </summary>
    public void FirePress()
    {
        firePressed = true;
    }
    /// <summary>
    /// Fires about 4.3 times a second (every 0.23 seconds) while the flag is set. The first shot
    /// comes 0.23 seconds after the loop starts, not at the moment of the press.
    /// </summary>
    IEnumerator Firing()
    {
        // The Unity null check turns false once the component is destroyed, which ends the loop.
        while (this != null)
        {
            yield return new WaitForSeconds(0.23f);
            if (firePressed)
            {
                Fire();
            }
        }
    }
    public void FireUnpress()
    {
        firePressed = false;
    }
    /// <summary>
    /// Can also be called directly, which fires at once whatever the Firing cadence. Nothing spawns
    /// while exploding or paused.
    /// </summary>
    public void Fire()
    {
        if (state != State.Explosion && Time.timeScale != 0)
        {
            if (sShot)
            {
                if (sBullet)
                {
                    Instantiate(sshot, transform.position, Quaternion.identity);
                }
                else
                {
                    Instantiate(shot, transform.position, Quaternion.identity);
                }
            }
            if (dShot)
            {
                if (sBullet)
                {
                    Instantiate(sDoubleShot, transform.position, Quaternion.identity);
                }
                else
                {
                    Instantiate(doubleShot, transform.position, Quaternion.identity);
                }
            }
            if (tShot)
            {
                if (sBullet)
                {
                    Instantiate(sTripleShot, transform.position, Quaternion.identity);
                }
                else
                {
                    Instantiate(tripleShot, transform.position, Quaternion.identity);
                }
            }
            if (qShot)
            {
                if (sBullet)
                {
                    Instantiate(sQuadraShot, transform.position, Quaternion.identity);
                }
                else
                {
                    Instantiate(quadraShot, transform.position, Quaternion.identity);
                }
            }
        }
    }

    /// <summary>
    /// Tags are checked one after another in separate if blocks, and each matching block destroys
    /// the other object where needed. Pickups are accepted in both Playing and Invincible; hazards
    /// only hurt in Playing; abilities and boss coins are collected in any state.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (state != State.Explosion)
        {
            if (collision.tag == "repair")
            {
                // A saved repair amount is added if the result fits under the slider maximum,
                // otherwise health is capped there. Example: maximum 10, health 6, repair 3 gives
                // 9; repair 5 gives 10.
                if (Save.Instance.repair != 0)
                {
                    if (health + Save.Instance.repair <= healthSlider.maxValue)
                    {
                        health += Save.Instance.repair;
                    }
                    else
                    {
                        health = Convert.ToInt32(healthSlider.maxValue);
                    }
                }
                else
                {
                    // Without a saved amount, 10 is restored. Example: maximum 10 and health 4
                    // gives 14, which is not below 10, so health becomes 10.
                    if (health + 10 < healthSlider.maxValue)
                    {
                        health += 10;
                    }
                    else
                    {
                        health = Convert.ToInt32(healthSlider.maxValue);
                    }
                }
                ch.SendMsg("h", health.ToString());
                Destroy(collision.gameObject);
            }
            // Switches to the double gun and its cannon child. The gun2 and gun3 blocks follow the
            // same pattern for the triple and quadruple guns.
            if (collision.tag == "gun1")
            {
                ch.SendMsg("sp", "dC");
                bullet2.SetActive(true);
                bullet3.SetActive(false);
                bullet4.SetActive(false);
                sShot = false;
                dShot = true;
                tShot = false;
                qShot = false;
                sCannon.SetActive(false);
                dCannon.SetActive(true);
                tCannon.SetActive(false);
                qCannon.SetActive(false);
                // Each gun pickup starts its own reset timer; the gunPickups counter makes older
                // timers exit, so a new pickup gets the full duration.
                StartCoroutine(ResetDoubleShot());
                Destroy(collision.gameObject);
            }

            if (collision.tag == "gun2")
            {
                ch.SendMsg("sp", "tC");
                bullet2.SetActive(false);
                bullet3.SetActive(true);
                bullet4.SetActive(false);
                sShot = false;
                dShot = false;
                tShot = true;
                qShot = false;
                sCannon.SetActive(false);
                dCannon.SetActive(false);
                tCannon.SetActive(true);
                qCannon.SetActive(false);
                StartCoroutine(ResetTripleShot());
                Destroy(collision.gameObject);
            }

            if (collision.tag == "gun3")
            {
                ch.SendMsg("sp", "qC");
                bullet2.SetActive(false);
                bullet3.SetActive(false);
                bullet4.SetActive(true);
                sShot = false;
                dShot = false;
                tShot = false;
                qShot = true;
                sCannon.SetActive(false);
                dCannon.SetActive(false);
                tCannon.SetActive(false);
                qCannon.SetActive(true);
                StartCoroutine(ResetQuadraShot());
                Destroy(collision.gameObject);
            }
        }

        if (collision.tag == "Enemy")
        {
            if (state == State.Playing)
            {
                // Enemy and Metor contacts only subtract while health is still positive, and they
                // spawn three hit effects instead of one.
                if (health > 0)
                {
                    health -= collision.gameObject.GetComponent<Dammage>().GetDammage();
                }
                Instantiate(hit, transform.position, transform.rotation, transform);
                Instantiate(hit, transform.position, transform.rotation, transform);
                Instantiate(hit, transform.position, transform.rotation, transform);
                ch.SendMsg("h", health.ToString());
                Destroy(collision.gameObject);
            }
        }
        // An MBBeam is not destroyed on contact, unlike the other hazards.
        if (collision.tag == "MBBeam" && state == State.Playing)
        {
            Instantiate(hit, transform.position, transform.rotation, transform);
            health -= collision.gameObject.GetComponent<Dammage>().GetDammage();
            ch.SendMsg("h", health.ToString());
        }
        // All of these projectile tags take the damage from the object's Dammage component, spawn
        // one hit effect and destroy the projectile.
        if (state == State.Playing && (collision.tag == "bomb" || collision.tag == "MBBomb" || collision.tag == "MBullet" || collision.tag == "MMine" || collision.tag == "MRocket" || collision.tag == "MSBeam" || collision.tag == "MSBullet" || collision.tag == "MWBomb" || collision.tag == "MYBomb"))
        {
            Instantiate(hit, transform.position, transform.rotation, transform);
            health -= collision.gameObject.GetComponent<Dammage>().GetDammage();
            Destroy(collision.gameObject);
            ch.SendMsg("h", health.ToString());
        }

        if (collision.tag == "Beam" || collision.tag == "BSBeam")
        {
            if (state == State.Playing)
            {
                health -= collision.gameObject.GetComponent<Dammage>().GetDammage();
                Instantiate(hit, transform.position, transform.rotation, transform);
                ch.SendMsg("h", health.ToString());
                Destroy(collision.gameObject);
            }
        }
        if (collision.tag == "Metor")
        {

            if (state == State.Playing)
            {
                if (health > 0)
                {
                    health -= collision.gameObject.GetComponent<Dammage>().GetDammage();
                }
                Instantiate(hit, transform.position, transform.rotation, transform);
                Instantiate(hit, transform.position, transform.rotation, transform);
                Instantiate(hit, transform.position, transform.rotation, transform);
                ch.SendMsg("h", health.ToString());
                Destroy(collision.gameObject);
            }
        }

        // Each AbilityN tag unlocks abilities[N-1] in the save and always sets slots[0].
        if (collision.tag == "Ability1")
        {
            Save.Instance.slots[0] = true;
            Save.Instance.abilities[0] = true;
            Destroy(collision.gameObject);
        }

        if (collision.tag == "Ability2")
        {
            Save.Instance.slots[0] = true;
            Save.Instance.abilities[1] = true;
            Destroy(collision.gameObject);
        }

        if (collision.tag == "Ability3")
        {
            Save.Instance.slots[0] = true;
            Save.Instance.abilities[2] = true;
            Destroy(collision.gameObject);
        }
        
        if (collision.tag == "Ability4")
        {
            Save.Instance.slots[0] = true;
            Save.Instance.abilities[3] = true;
            Destroy(collision.gameObject);
        }

        if (collision.tag == "Ability5")
        {
            Save.Instance.slots[0] = true;
            Save.Instance.abilities[4] = true;
            Destroy(collision.gameObject);
        }
        
        if (collision.tag == "Ability6")
        {
            Save.Instance.slots[0] = true;
            Save.Instance.abilities[5] = true;
            Destroy(collision.gameObject);
        }
        
        if (collision.tag == "Ability7")
        {
            Save.Instance.slots[0] = true;
            Save.Instance.abilities[6] = true;
            Destroy(collision.gameObject);
        }
        
        if (collision.tag == "Ability8")
        {
            Save.Instance.slots[0] = true;
            Save.Instance.abilities[7] = true;
            Destroy(collision.gameObject);
        }

        if (collision.tag == "Ability9")
        {
            Save.Instance.slots[0] = true;
            Save.Instance.abilities[8] = true;
            Destroy(collision.gameObject);
        }
        
        if (collision.tag == "Ability10")
        {
            Save.Instance.slots[0] = true;
            Save.Instance.abilities[9] = true;
            Destroy(collision.gameObject);
        }

        // Boss coins pay 500 times the boss number. doubleCoin doubles that and quadraCoin
        // quadruples it, and quadraCoin is checked first. Example: BossCoin3 pays 1500, 3000 with
        // doubleCoin, or 6000 with quadraCoin.
        if (collision.tag == "BossCoin1")
        {
            if(Save.Instance.quadraCoin)
            {
                Save.Instance.coins += 2000;
            }
            else
            if (Save.Instance.doubleCoin)
            {
                Save.Instance.coins += 1000;
            }
            else
            {
                Save.Instance.coins += 500;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin2")
        {
            if (Save.Instance.quadraCoin)
            {
                Save.Instance.coins += 4000;
            }
            else
            if (Save.Instance.doubleCoin)
            {
                Save.Instance.coins += 2000;
            }
            else
            {
                Save.Instance.coins += 1000;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin3")
        {
            if (Save.Instance.quadraCoin)
            {
                Save.Instance.coins += 6000;
            }
            else
            if (Save.Instance.doubleCoin)
            {
                Save.Instance.coins += 3000;
            }
            else
            {
                Save.Instance.coins += 1500;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin4")
        {
            if (Save.Instance.quadraCoin)
            {
                Save.Instance.coins += 8000;
            }
            else
            if (Save.Instance.doubleCoin)
            {
                Save.Instance.coins += 4000;
            }
            else
            {
                Save.Instance.coins += 2000;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin5")
        {
            if (Save.Instance.quadraCoin)
            {
                Save.Instance.coins += 10000;
            }
            else
            if (Save.Instance.doubleCoin)
            {
                Save.Instance.coins += 5000;
            }
            else
            {
                Save.Instance.coins += 2500;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin6")
        {
            if (Save.Instance.quadraCoin)
            {
                Save.Instance.coins += 12000;
            }
            else
            if (Save.Instance.doubleCoin)
            {
                Save.Instance.coins += 6000;
            }
            else
            {
                Save.Instance.coins += 3000;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin7")
        {
            if (Save.Instance.quadraCoin)
            {
                Save.Instance.coins += 14000;
            }
            else
            if (Save.Instance.doubleCoin)
            {
                Save.Instance.coins += 7000;
            }
            else
            {
                Save.Instance.coins += 3500;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin8")
        {
            if (Save.Instance.quadraCoin)
            {
                Save.Instance.coins += 16000;
            }
            else
            if (Save.Instance.doubleCoin)
            {
                Save.Instance.coins += 8000;
            }
            else
            {
                Save.Instance.coins += 4000;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin9")
        {
            if (Save.Instance.quadraCoin)
            {
                Save.Instance.coins += 18000;
            }
            else
            if (Save.Instance.doubleCoin)
            {
                Save.Instance.coins += 9000;
            }
            else
            {
                Save.Instance.coins += 4500;
            }
            Destroy(collision.gameObject);
        }
        if (collision.tag == "BossCoin10")
        {
            if (Save.Instance.quadraCoin)
            {
                Save.Instance.coins += 20000;
            }
            else
            if (Save.Instance.doubleCoin)
            {
                Save.Instance.coins += 10000;
            }
            else
            {
                Save.Instance.coins += 5000;
            }

            Destroy(collision.gameObject);
        }
    }

    /// <summary>
    /// Runs once per death. Timeline: hit effect and explosion sound, 0.5 s later the sprite hides
    /// and the ship moves off screen, shipInvincibleTime later it reappears and rises to the start,
    /// then health and guns reset and it blinks before returning to Playing.
    /// </summary>
    IEnumerator Explosion()
    {
        // Decrements the shared static lives counter once per death.
        MultiGameController.lives--;
        dead = true;
        // The collider is switched off so nothing registers during the explosion and the
        // off-screen wait.
        GetComponent<Collider2D>().enabled = false;
        aSource.PlayOneShot(explosion);
        state = State.Explosion; 
        Instantiate(hit, transform.position, transform.rotation, transform);
        yield return new WaitForSeconds(0.5f);
        ship.GetComponent<SpriteRenderer>().enabled = false;
        aSource.PlayOneShot(respawn);
        // The ship is moved to y = -6, below the clamp range, while hidden; Update leaves it there
        // because input and clamping are skipped during the Explosion state.
        transform.position = new Vector3(0, -6, 0);
        yield return new WaitForSeconds(shipInvincibleTime);
        ship.GetComponent<SpriteRenderer>().enabled = true;
        //move ship to starting point
        while (transform.position.y < -2.6)
        {
            // Rises at shipMove units per second with x held at 0. From -6 to -2.6 is 3.4 units,
            // about 0.68 s at 5 units per second.
            float step = shipMove * Time.deltaTime;
            transform.position = new Vector3(0, transform.position.y + step, 0);
            yield return null;
        }
        // Health is restored with the same rule as Start, and the slider maximum is reset to
        // match.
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
        ch.SendMsg("h", health.ToString());
        f = false;
        // Drops any gun upgrade and returns to the single gun. Gun reset timers already running
        // still fire later and set the single gun again.
        bullet2.SetActive(false);
        bullet3.SetActive(false);
        bullet4.SetActive(false);
        sShot = true;
        dShot = false;
        tShot = false;
        qShot = false;
        sCannon.SetActive(true);
        dCannon.SetActive(false);
        tCannon.SetActive(false);
        qCannon.SetActive(false);
        ch.SendMsg("sp", "sC");

        // From here the collider is on again, but Enemy, Metor, beam, projectile and MBBeam hits
        // check for State.Playing and so miss.
        state = State.Invincible;
        GetComponent<Collider2D>().enabled = true;

        // Every shown child except the one named "Ship" is hidden while blinking, including shields
        // or effects parented here. Those are switched on again afterwards.
        List<GameObject> hidden = new List<GameObject>();
        foreach (Transform child in transform)
        {
            if (child.gameObject.name != "Ship" && child.gameObject.activeSelf)
            {
                hidden.Add(child.gameObject);
                child.gameObject.SetActive(false);
            }
        }

        // blinkCount only rises when the renderer turns back on, so blinkTimes 10 means 20 toggles
        // of 0.1 s, about 2 seconds, and the loop ends with the ship visible.
        while (blinkCount < blinkTimes)
        {
            ship.GetComponent<Renderer>().enabled = !ship.GetComponent<Renderer>().enabled;
            if (ship.GetComponent<Renderer>().enabled)
                blinkCount++;
            yield return new WaitForSeconds(blinkRate);
        }
        // Reset so the next death blinks the full count again.
        blinkCount = 0;

        // Children destroyed during the blink are skipped by the null check.
        foreach (GameObject child in hidden)
        {
            if (child != null)
            {
                child.SetActive(true);
            }
        }


        GetComponent<Collider2D>().enabled = true;
        ship.GetComponent<SpriteRenderer>().enabled = true;

        // Clearing dead lets FixedUpdate detect the next death; state returns to Playing, so
        // hazards hurt again.
        dead = false;
        
        state = State.Playing;
        
    }

    /// <summary>
    /// Reverts the double gun after abilitiesT[0] seconds (10 if zero). WaitForSeconds uses scaled
    /// time, so a pause with timeScale 0 stretches the upgrade.
    /// </summary>
    IEnumerator ResetDoubleShot()
    {
        // Takes a ticket from the shared counter; if another gun pickup happens during the wait,
        // the ticket no longer matches and this timer leaves the guns alone.
        int pickup = ++gunPickups;
        int duration = 0;
        if (Save.Instance.abilitiesT[0] != 0)
        {
            duration = Save.Instance.abilitiesT[0];
        }
        else
        {
            duration = 10;
        }
        yield return new WaitForSeconds(duration);
        if (pickup != gunPickups)
        {
            yield break;
        }
        // Only the double flag is cleared here; the other gun flags were already cleared by the
        // pickup.
        sShot = true;
        dShot = false;
        bullet2.SetActive(false);
        sCannon.SetActive(true);
        dCannon.SetActive(false);
        tCannon.SetActive(false);
        qCannon.SetActive(false);
        ch.SendMsg("sp", "sC");
    }
    /// <summary>
    /// Same as ResetDoubleShot for the triple gun, with its duration in abilitiesT[1].
    /// </summary>
    IEnumerator ResetTripleShot()
    {
        int pickup = ++gunPickups;
        int duration = 0;
        if (Save.Instance.abilitiesT[1] != 0)
        {
            duration = Save.Instance.abilitiesT[1];
        }
        else
        {
            duration = 10;
        }
        yield return new WaitForSeconds(duration);
        if (pickup != gunPickups)
        {
            yield break;
        }
        sShot = true;
        tShot = false;
        bullet3.SetActive(false);
        sCannon.SetActive(true);
        dCannon.SetActive(false);
        tCannon.SetActive(false);
        qCannon.SetActive(false);
        ch.SendMsg("sp", "sC");
    }
    /// <summary>
    /// Same as ResetDoubleShot for the quadruple gun, with its duration in abilitiesT[2].
    /// </summary>
    IEnumerator ResetQuadraShot()
    {
        int pickup = ++gunPickups;
        int duration = 0;
        if (Save.Instance.abilitiesT[2] != 0)
        {
            duration = Save.Instance.abilitiesT[2];
        }
        else
        {
            duration = 10;
        }
        yield return new WaitForSeconds(duration);
        if (pickup != gunPickups)
        {
            yield break;
        }
        sShot = true;
        qShot = false;
        bullet4.SetActive(false);
        sCannon.SetActive(true);
        dCannon.SetActive(false);
        tCannon.SetActive(false);
        qCannon.SetActive(false);
        ch.SendMsg("sp", "sC");
    }

    Select select;
    string controlMode;
    bool stick, buttons, phone;
    List<byte> dataList;
    byte[] data;
    public GameObject startPanel, readyPlayer1, readyPlayer2;
    public bool ready1, ready2;


    /// <summary>
    /// Shield power comes from shieldPower[0] (default 20) and duration from abilitiesT[3] (default
    /// 10). The shield prefab is parented to the ship so it follows it.
    /// </summary>
    public void Shield()
    {
        int duration = 0, power = 0;
        if (Save.Instance.shieldPower[0] != 0)
        {
            power = Save.Instance.shieldPower[0];
        }
        else
        {
            power = 20;
        }

        if (Save.Instance.abilitiesT[3] != 0)
        {
            duration = Save.Instance.abilitiesT[3];
        }
        else
        {
            duration = 10;
        }

        Instantiate(shield, transform.position, Quaternion.identity, transform);
        // Power and duration are used here only in the message, a colon-separated string of label,
        // x, y, power and duration.
        ch.SendMsg("SH", "Shield:" + transform.position.x + ":" + transform.position.y + ":" + power + ":" + duration);
    }

    /// <summary>
    /// Same pattern as Shield, using shieldPower[1] and abilitiesT[4].
    /// </summary>
    public void FrontShield()
    {
        int duration = 0, power = 0;
        if (Save.Instance.shieldPower[1] != 0)
        {
            power = Save.Instance.shieldPower[1];
        }
        else
        {
            // With no saved power, the prefab's own Shield component value is sent instead of a
            // fixed number.
            power = frontShield.GetComponent<Shield>().shieldP;
        }

        if (Save.Instance.abilitiesT[4] != 0)
        {
            duration = Save.Instance.abilitiesT[4];
        }
        else
        {
            duration = 10;
        }

        Instantiate(frontShield, transform.position, Quaternion.identity, transform);
        // The message starts with the prefab's tag, where Shield uses a fixed label.
        ch.SendMsg("SH", frontShield.gameObject.tag + ":" + transform.position.x + ":" + transform.position.y + ":" + power + ":" + duration);
    }

    public void Mine()
    {
        Instantiate(flare, transform.position, Quaternion.identity);
    }

    /// <summary>
    /// Duration comes from abilitiesT[7] (default 2) and damage from abilitiesDammage[4] (default
    /// 200); both are used here only in the message.
    /// </summary>
    public void BlueBeam()
    {
        int duration = 0, damage = 0;
        if (Save.Instance.abilitiesT[7] != 0)
        {
            duration = Save.Instance.abilitiesT[7];
        }
        else
        {
            duration = 2;
        }
        if(Save.Instance.abilitiesDammage[4] != 0)
        {
            damage = Save.Instance.abilitiesDammage[4];
        }
        else
        {
            damage = 200;
        }

        // Spawned 2.5 units above the ship and parented to it, so the beam moves with the ship;
        // the sent y includes the same offset.
        Instantiate(blueBeam, new Vector3(transform.position.x, transform.position.y + 2.5f), Quaternion.identity, transform);
        ch.SendMsg("BB", transform.position.x + ":" + (transform.position.y + 2.5f) + ":" + duration + ":" + damage);
    }
    public void BlueBomb()
    {
        Instantiate(blueBomb, transform.position, Quaternion.identity);
    }
    public void YellowBomd()
    {
        Instantiate(yellowBomb, transform.position, Quaternion.identity);
    }
    public void WhiteBomb()
    {
        Instantiate(whiteBomb, transform.position, Quaternion.identity);
    }
    public void Rockets()
    {
        Instantiate(rocket, transform.position, Quaternion.identity);
    }
    /// <summary>
    /// Spawned 2 units above the ship and not parented, so it stays where it was created.
    /// </summary>
    public void SBeam()
    {
        Instantiate(sBeam, new Vector3(transform.position.x, transform.position.y + 2), Quaternion.identity);
    }

    /// <summary>
    /// Duration comes from abilitiesT[5] (default 10). The lightning effect sits 0.6 units above
    /// the ship and is parented to it.
    /// </summary>
    public void SBullet()
    {
        int duration = 0;
        if (Save.Instance.abilitiesT[5] != 0)
        {
            duration = Save.Instance.abilitiesT[5];
        }
        else
        {
            duration = 10;
        }
        sBullet = true;
        Instantiate(lightning, new Vector3(transform.position.x, transform.position.y + 0.6f), Quaternion.identity, transform);
        ch.SendMsg("SB", transform.position.x + ":" + (transform.position.y + 0.6f) + ":" + duration);
        // Each call starts its own timer, and the first one to finish clears sBullet.
        StartCoroutine(ResetSBullet());
    }

    /// <summary>
    /// The duration is read again with the same rule as SBullet rather than passed in.
    /// </summary>
    IEnumerator ResetSBullet()
    {
        int duration = 0;
        if (Save.Instance.abilitiesT[5] != 0)
        {
            duration = Save.Instance.abilitiesT[5];
        }
        else
        {
            duration = 10;
        }
        yield return new WaitForSeconds(duration);
        sBullet = false;
        // Instantiate names copies with a "(Clone)" suffix, so this finds one active lightning
        // copy by that name and destroys it.
        Destroy(GameObject.Find("lightning(Clone)"));
    }

    /// <summary>
    /// Playing is the first value and so the default; Explosion blocks input, firing and pickups;
    /// Invincible allows pickups but no hazard damage.
    /// </summary>
    private enum State
    {
        Playing,
        Explosion,
        Invincible,
    }
}
