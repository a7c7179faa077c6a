using System.Collections.Generic;
using System.Text;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Joins the two-player match through Play Games and carries its messages, each one "key:payload"
/// as bytes. The room is Play Games' one and the received messages are static, so a handler
/// made with new (as Player1 and MPManager make one) sends through the same room. The handler on
/// the object tagged "CH", made in MultiMenu and kept into Room, hears the room and plays the
/// opponent's messages on this side, mirrored: (x, y) becomes (-x, -y) and what faces the other
/// side turns 180 degrees.
/// </summary>
public class ConnectionHandler : MonoBehaviour, RealTimeMultiplayerListener
{
    public MPManager mpManager;
    /// <summary>
    /// The opponent's projectiles, each tagged "M" and the tag of the shot it copies (MultiShoot).
    /// </summary>
    public GameObject[] shots;
    public GameObject shield, fShield, bBeam, lightning, explosion;

    /// <summary>
    /// Messages received, kept until Room is loaded and played in order.
    /// </summary>
    static Queue<string> messages = new Queue<string>();
    /// <summary>
    /// Set when the opponent leaves; Room shows the disconnected panel while the match is on.
    /// </summary>
    static bool opponentLeft;
    /// <summary>
    /// The running number of the units this player sends.
    /// </summary>
    static int units;

    GameObject shieldCopy, fShieldCopy;

    void Awake()
    {
        // Kept from MultiMenu into Room.
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        // The match buttons follow whether the player is already signed in.
        if (mpManager != null)
        {
            mpManager.IsSignedIn(Social.localUser.authenticated);
        }
    }

    void Update()
    {
        if (SceneManager.GetActiveScene().name != "Room")
        {
            return;
        }
        while (messages.Count > 0)
        {
            Receive(messages.Dequeue());
        }
        if (opponentLeft)
        {
            opponentLeft = false;
            OpponentLeft();
        }
    }

    //buttons of MultiMenu

    public void SignIn()
    {
        Social.localUser.Authenticate((bool success) =>
        {
            mpManager.IsSignedIn(success);
        });
    }

    public void SignOut()
    {
        PlayGamesPlatform.Instance.SignOut();
        mpManager.IsSignedIn(false);
    }

    /// <summary>
    /// Waits for any opponent; both open Room once the room connects.
    /// </summary>
    public void QuickMatch()
    {
        PlayGamesPlatform.Instance.RealTime.CreateQuickGame(1, 1, 0, this);
    }

    public void Invite()
    {
        PlayGamesPlatform.Instance.RealTime.CreateWithInvitationScreen(1, 1, 0, this);
    }

    /// <summary>
    /// Back from MultiMenu: stops waiting and goes without the handler.
    /// </summary>
    public void MainMenu()
    {
        LeaveRoom();
        Destroy(gameObject);
        Save.Instance.LoadNextScene("MainMenu");
    }

    //sending

    /// <summary>
    /// Sends "key:payload" to the opponent; outside a room it does nothing.
    /// </summary>
    public void SendMsg(string key, string payload)
    {
        if (PlayGamesPlatform.Instance.RealTime.IsRoomConnected())
        {
            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(true, Encoding.UTF8.GetBytes(key + ":" + payload));
        }
    }

    /// <summary>
    /// Hands a unit spawned at position on to the opponent ("ship", "kami" or "bomber"), with a
    /// running number and this player's multiplayer damage and health for it (mDmg and mHealth:
    /// 0 ship, 1 kamikaze, 2 bomber). The payload follows MultiGameController's copy methods.
    /// </summary>
    public void SendUnit(string unit, Vector3 position)
    {
        units++;
        string at = units + ":" + position.x + ":" + position.y + ":";
        if (unit == "ship")
        {
            // a beam every 2 seconds, at speed 1
            SendMsg(unit, at + 2 + ":" + Save.Instance.mDmg[0] + ":" + 1 + ":" + Save.Instance.mHealth[0]);
        }
        else if (unit == "kami")
        {
            SendMsg(unit, at + 3 + ":" + Save.Instance.mHealth[1] + ":" + Save.Instance.mDmg[1]);
        }
        else if (unit == "bomber")
        {
            SendMsg(unit, at + 1 + ":" + Save.Instance.mHealth[2] + ":" + Save.Instance.mDmg[2]);
        }
    }

    /// <summary>
    /// Leaves the room at once; messages not yet played are dropped.
    /// </summary>
    public void LeaveRoom()
    {
        messages.Clear();
        opponentLeft = false;
        PlayGamesPlatform.Instance.RealTime.LeaveRoom();
    }

    //receiving

    /// <summary>
    /// Plays one message of the opponent on this side.
    /// </summary>
    void Receive(string message)
    {
        string[] m = message.Split(':');
        GameObject player2 = GameObject.FindGameObjectWithTag("Player2");
        MultiGameController game = GameObject.Find("MultiGameController").GetComponent<MultiGameController>();
        if (m[0] == "position")
        {
            player2.transform.position = Mirror(m[1], m[2]);
        }
        else if (m[0] == "maxHealth")
        {
            player2.GetComponentInChildren<Slider>().maxValue = int.Parse(m[1]);
            player2.GetComponentInChildren<Slider>().value = int.Parse(m[1]);
        }
        else if (m[0] == "h")
        {
            player2.GetComponentInChildren<Slider>().value = int.Parse(m[1]);
        }
        else if (m[0] == "sp")
        {
            ShowPart(player2, m[1]);
        }
        else if (m[0] == "e")
        {
            Instantiate(explosion, player2.transform.position, Quaternion.identity, player2.transform);
        }
        else if (m[0] == "shoot")
        {
            // tag:x:y:angle:speed:fireTime:damage; the copy's tag is M and the shot's tag with a
            // capital (bullet -> MBullet), and the mine is the copy of a flare
            string tag = m[1] == "flare" ? "MMine" : "M" + m[1].Substring(0, 1).ToUpper() + m[1].Substring(1);
            foreach (GameObject shot in shots)
            {
                if (shot.tag == tag)
                {
                    GameObject copy = Instantiate(shot, Mirror(m[2], m[3]), Quaternion.Euler(0, 0, float.Parse(m[4]) + 180));
                    copy.GetComponent<MultiShoot>().speed = float.Parse(m[5]);
                    copy.GetComponent<MultiShoot>().fireTime = float.Parse(m[6]);
                    copy.GetComponent<Dammage>().SetDammage(int.Parse(m[7]));
                }
            }
        }
        else if (m[0] == "SH")
        {
            // Shield or FShield:x:y:power:duration
            GameObject copy = Instantiate(m[1] == "Shield" ? shield : fShield, Mirror(m[2], m[3]), Quaternion.Euler(0, 0, 180), player2.transform);
            copy.GetComponent<MultiShield>().shieldP = int.Parse(m[4]);
            copy.GetComponent<MultiShield>().time = int.Parse(m[5]);
            Destroy(copy, int.Parse(m[5]));
            if (m[1] == "Shield")
            {
                shieldCopy = copy;
            }
            else
            {
                fShieldCopy = copy;
            }
        }
        else if (m[0] == "DS")
        {
            // tag:seconds, where 0 means the shield broke
            GameObject copy = m[1] == "Shield" ? shieldCopy : fShieldCopy;
            if (m[2] == "0" && copy != null)
            {
                copy.GetComponent<MultiShield>().shieldP = 0;
            }
        }
        else if (m[0] == "BB")
        {
            // x:y:duration:damage
            GameObject copy = Instantiate(bBeam, Mirror(m[1], m[2]), Quaternion.Euler(0, 0, 180), player2.transform);
            copy.GetComponent<Dammage>().SetDammage(int.Parse(m[4]));
            Destroy(copy, int.Parse(m[3]));
        }
        else if (m[0] == "SB")
        {
            // x:y:duration
            GameObject copy = Instantiate(lightning, Mirror(m[1], m[2]), Quaternion.Euler(0, 0, 180), player2.transform);
            Destroy(copy, int.Parse(m[3]));
        }
        else if (m[0] == "win")
        {
            // once: a match already over (won, lost or left) is not won again
            if (!game.gameEnd)
            {
                game.YouWin();
            }
        }
        else if (m[0] == "ship")
        {
            // nb:x:y:time:dmg:speed:health (the copy methods mirror the position themselves)
            game.ShipCopy(int.Parse(m[1]), float.Parse(m[2]), float.Parse(m[3]), int.Parse(m[4]), int.Parse(m[5]), int.Parse(m[6]), int.Parse(m[7]));
        }
        else if (m[0] == "kami")
        {
            // nb:x:y:speed:health:dmg
            game.KamiCopy(int.Parse(m[1]), float.Parse(m[2]), float.Parse(m[3]), int.Parse(m[4]), int.Parse(m[5]), int.Parse(m[6]));
        }
        else if (m[0] == "bomber")
        {
            game.BomberCopy(int.Parse(m[1]), float.Parse(m[2]), float.Parse(m[3]), int.Parse(m[4]), int.Parse(m[5]), int.Parse(m[6]));
        }
    }

    /// <summary>
    /// The opponent's (x, y) on this side: (-x, -y).
    /// </summary>
    public static Vector3 Mirror(string x, string y)
    {
        return new Vector3(-float.Parse(x), -float.Parse(y), 0);
    }

    /// <summary>
    /// Shows the child of Player2 that an "sp" code names. The four cannons are one at a time.
    /// </summary>
    void ShowPart(GameObject player2, string code)
    {
        string[] codes = { "bC", "shA", "buL", "boC", "lC", "fsA" };
        string[] parts = { "beamCannon", "shActivator", "buLight", "bombCannons", "laserCannon", "fShActivator" };
        string[] cannonCodes = { "sC", "dC", "tC", "qC" };
        string[] cannons = { "sCannon", "dCannon", "tCannon", "qCannon" };
        bool cannon = System.Array.IndexOf(cannonCodes, code) >= 0;
        foreach (Transform child in player2.transform)
        {
            int part = System.Array.IndexOf(parts, child.gameObject.name);
            int gun = System.Array.IndexOf(cannons, child.gameObject.name);
            if (part >= 0 && codes[part] == code)
            {
                child.gameObject.SetActive(true);
            }
            if (cannon && gun >= 0)
            {
                child.gameObject.SetActive(cannonCodes[gun] == code);
            }
        }
    }

    /// <summary>
    /// While the match is still on, shows the opponent-disconnected panel (the DC label) and ends
    /// the match; its button goes to the main menu.
    /// </summary>
    void OpponentLeft()
    {
        MultiGameController game = GameObject.Find("MultiGameController").GetComponent<MultiGameController>();
        if (game.gameEnd)
        {
            return;
        }
        foreach (Transform child in GameObject.Find("Canvas").transform)
        {
            if (child.gameObject.name == "DCPanel")
            {
                child.gameObject.SetActive(true);
            }
        }
        game.gameEnd = true;
        Time.timeScale = 0;
    }

    //what the room tells (on the main thread)

    public void OnRoomSetupProgress(float percent)
    {
    }

    public void OnRoomConnected(bool success)
    {
        if (success)
        {
            messages.Clear();
            opponentLeft = false;
            units = 0;
            Save.Instance.LoadNextScene("Room");
        }
    }

    public void OnLeftRoom()
    {
    }

    public void OnParticipantLeft(Participant participant)
    {
    }

    public void OnPeersConnected(string[] participantIds)
    {
    }

    public void OnPeersDisconnected(string[] participantIds)
    {
        opponentLeft = true;
    }

    public void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data)
    {
        messages.Enqueue(Encoding.UTF8.GetString(data));
    }
}
