using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The two-player match: ControllerSelectMultiPlayer (MultiSelect), MultiMenu (MPManager and the
/// connection handler, tagged CH and kept into Room) and Room (MultiGameController, Player1, the
/// opponent's ship tagged Player2, the units and the copies of the opponent's shots and units).
/// </summary>
public static class MatchScenes
{
    public static void ControllerSelectMultiPlayer()
    {
        GameObject canvas = Build.Obj("Canvas");
        Build.Label("CS", canvas, "Controller Select");
        MultiSelect select = Build.Add<MultiSelect>("MultiSelect");
        Build.Button("Stick", canvas, select.Stick);
        Build.Button("Buttons", canvas, select.Buttons);
        Build.Button("Phone", canvas, select.Phone);
        Build.Button("MainMenu", canvas, select.MainMenu);
    }

    public static void MultiMenu()
    {
        GameObject canvas = Build.Obj("Canvas");
        ConnectionHandler handler = Build.Add<ConnectionHandler>("CH", null, "CH");
        MPManager manager = Build.Add<MPManager>("MPManager");
        handler.mpManager = manager;
        manager.signInButton = Build.Button("SignIn", canvas, handler.SignIn);
        manager.quickMatchButton = Build.LabelButton("QMatch", canvas, handler.QuickMatch, "Quick Match");
        manager.inviteButton = Build.LabelButton("Invite", canvas, handler.Invite, "Invite");
        manager.signOutButton = Build.Button("SignOut", canvas, handler.SignOut);
        Build.Button("MainMenu", canvas, handler.MainMenu);

        // The copies of the opponent's shots, each tagged M and the tag of the shot it copies.
        handler.shots = new GameObject[]
        {
            Copy("MBullet", 1, 0.2f, 0.4f), Copy("MSBullet", 5, 0.2f, 0.4f), Copy("MMine", 5, 0.2f, 0.4f),
            Copy("MSBeam", 100, 0.3f, 2f), Copy("MBBomb", 200, 0.2f, 0.4f), Copy("MRocket", 200, 0.2f, 0.4f),
            Copy("MYBomb", 200, 0.2f, 0.4f), Copy("MWBomb", 200, 0.2f, 0.4f)
        };
        foreach (GameObject shot in handler.shots)
        {
            shot.AddComponent<Destroy>();
        }
        handler.shield = ShieldCopy("MShield", 1.6f, 1.6f);
        handler.fShield = ShieldCopy("MFShield", 1.6f, 0.5f);
        // The blue beam stands on the opponent's ship (parented to it) and does not move.
        handler.bBeam = Copy("MBBeam", 200, 0.5f, 4.7f);
        handler.bBeam.GetComponent<MultiShoot>().speed = 0f;
        handler.lightning = Build.Prefab("lightning");
        LevelPrefabs.Sprite(handler.lightning);
        handler.explosion = LevelPrefabs.Effect("explosion");
    }

    public static void Room()
    {
        GameObject canvas = Build.Obj("Canvas");

        // The controller: the match music, and a trigger above the screen that removes what flies
        // out (anything but the two ships).
        MultiGameController game = Build.Add<MultiGameController>("MultiGameController");
        game.gameObject.AddComponent<AudioSource>();
        game.transform.position = new Vector3(0, 9f);
        LevelPrefabs.Collider(game.gameObject, 30f, 2f);

        Player1 player = Player(canvas);
        game.player = player.gameObject;
        Opponent();

        game.lifeText = Build.Text("Lives", canvas, "3");
        Build.HeldButton("Fire", canvas, player.Fire, player.FirePress, player.FireUnpress);
        Build.AbilityButtons(canvas, game, player);

        // The units: sent from the spawn line below the screen; the opponent's copies come down
        // from the mirrored line above.
        game.position = Build.Obj("UnitSpawn");
        game.position.transform.position = new Vector3(0, -5.5f);
        game.ship = Unit("ShipUnit");
        game.kamikaze = Unit("KamikazeUnit");
        game.bomber = Unit("BomberUnit");
        game.shipCopy = ShipCopy();
        game.kamikazeCopy = KamiCopy();
        game.bomberCopy = BomberCopy();
        game.mbutton1 = UnitButton("SendShip", canvas, game.SendShip, game.MButton1Timer, out game.text1, out game.t1);
        game.mbutton2 = UnitButton("SendKamikaze", canvas, game.SendKamikaze, game.MButton2Timer, out game.text2, out game.t2);
        game.mbutton3 = UnitButton("SendBomber", canvas, game.SendBomber, game.MButton3Timer, out game.text3, out game.t3);

        game.winPanel = EndPanel("WinPanel", canvas, "win", "You Win", game);
        game.losePanel = EndPanel("LosePanel", canvas, "lose", "you lose", game);
        EndPanel("DCPanel", canvas, "DC", "Opponent Disconnected", game);
    }

    /// <summary>
    /// A copy of one of the opponent's projectiles (MultiShoot, Dammage, collider).
    /// </summary>
    static GameObject Copy(string tag, int dammage, float width, float height)
    {
        GameObject shot = Build.Prefab(tag, tag);
        MultiShoot script = shot.AddComponent<MultiShoot>();
        script.axes = MultiShoot.Axes.y;
        script.speed = 10f;
        script.explosion = LevelPrefabs.Effect("explosion");
        script.exp = new AudioClip();
        shot.AddComponent<Dammage>().SetDammage(dammage);
        LevelPrefabs.Collider(shot, width, height);
        LevelPrefabs.Sprite(shot);
        shot.AddComponent<AudioSource>();
        return shot;
    }

    /// <summary>
    /// A copy of one of the opponent's shields (MultiShield), which stops this player's shots.
    /// </summary>
    static GameObject ShieldCopy(string name, float width, float height)
    {
        GameObject shield = Build.Prefab(name);
        shield.AddComponent<MultiShield>().exp = LevelPrefabs.Effect("shieldExp");
        LevelPrefabs.Collider(shield, width, height);
        LevelPrefabs.Sprite(shield);
        return shield;
    }

    /// <summary>
    /// This player's ship (named and tagged Player) with the children, shots and abilities of the
    /// levels' ship, and its health slider on the canvas.
    /// </summary>
    static Player1 Player(GameObject canvas)
    {
        Player1 player = LevelPrefabs.Ship<Player1>(canvas);
        // The blue beam goes to the opponent as BB, so it carries no Shoot (which would send it
        // again as a shot).
        GameObject blueBeam = Build.Prefab("BlueBeam", "BBeam");
        blueBeam.AddComponent<Dammage>().SetDammage(10);
        LevelPrefabs.Collider(blueBeam, 0.5f, 4.7f);
        LevelPrefabs.Sprite(blueBeam);
        LevelPrefabs.Player(player, blueBeam);
        return player;
    }

    /// <summary>
    /// The opponent's ship (tagged Player2), facing down from the top: the same parts as Player1
    /// and its health slider.
    /// </summary>
    static void Opponent()
    {
        GameObject ship = Build.Obj("Player2", null, "Player2");
        ship.transform.position = new Vector3(0, 2.7f);
        ship.transform.rotation = Quaternion.Euler(0, 0, 180);
        LevelPrefabs.Sprite(Build.Obj("Ship", ship));
        for (int i = 0; i < LevelPrefabs.Parts.Length; i++)
        {
            LevelPrefabs.Part(LevelPrefabs.Parts[i], ship, i == 0);
        }
        Slider health = Build.Add<Slider>("Health2", ship);
        health.maxValue = 10;
        health.value = 10;
    }


    /// <summary>
    /// A unit button: sends the unit and counts the presses left (its count label), then shows its
    /// cooldown on its timer label.
    /// </summary>
    static Button UnitButton(string name, GameObject canvas, UnityAction send, UnityAction timer, out GameObject text, out Text count)
    {
        Button button = Build.Button(name, canvas, send);
        button.onClick.AddListener(timer);
        button.gameObject.AddComponent<EventTrigger>();
        count = Build.Text(name + "Count", button.gameObject);
        text = Build.Text(name + "Timer", button.gameObject).gameObject;
        text.SetActive(false);
        return button;
    }

    /// <summary>
    /// A unit as its sender sees it: it leaves below the screen (Destroy).
    /// </summary>
    static GameObject Unit(string name)
    {
        GameObject unit = Build.Prefab(name);
        LevelPrefabs.Sprite(unit);
        unit.AddComponent<Destroy>();
        return unit;
    }

    /// <summary>
    /// What the copies of the opponent's units carry: health, damage on ramming, collider.
    /// </summary>
    static GameObject CopyShip(string name, string tag, float size)
    {
        GameObject ship = Build.Prefab(name, tag);
        ship.AddComponent<EnemyHealh>();
        ship.AddComponent<Dammage>().SetDammage(3);
        LevelPrefabs.Collider(ship, size, size);
        LevelPrefabs.Sprite(ship);
        return ship;
    }

    static GameObject ShipCopy()
    {
        GameObject ship = CopyShip("ShipCopy", "Enemy", 0.8f);
        ShipCopy copy = ship.AddComponent<ShipCopy>();
        copy.shipExp = LevelPrefabs.Effect("shipExp");
        copy.hit = LevelPrefabs.Effect("hit");
        // Its beam flies down at this player (MultiShoot, turned 180 degrees).
        copy.beam = Build.Prefab("CopyBeam", "Beam");
        MultiShoot beam = copy.beam.AddComponent<MultiShoot>();
        beam.axes = MultiShoot.Axes.y;
        beam.speed = 8f;
        beam.explosion = LevelPrefabs.Effect("explosion");
        copy.beam.AddComponent<Dammage>();
        LevelPrefabs.Collider(copy.beam, 0.15f, 0.5f);
        LevelPrefabs.Sprite(copy.beam);
        copy.beam.AddComponent<Destroy>();
        return ship;
    }

    static GameObject KamiCopy()
    {
        GameObject ship = CopyShip("KamiCopy", "Enemy", 0.7f);
        KamiCopy copy = ship.AddComponent<KamiCopy>();
        copy.shipExp = LevelPrefabs.Effect("shipExp");
        copy.hit = LevelPrefabs.Effect("hit");
        return ship;
    }

    static GameObject BomberCopy()
    {
        GameObject ship = CopyShip("BomberCopy", "bomber", 1.5f);
        BomberCopy copy = ship.AddComponent<BomberCopy>();
        copy.shipExp = LevelPrefabs.Effect("shipExp");
        copy.hit = LevelPrefabs.Effect("hit");
        // Its bombs head for where this player is (Bomb).
        copy.bomb = Build.Prefab("CopyBomb", "bomb");
        copy.bomb.AddComponent<Bomb>();
        copy.bomb.AddComponent<Dammage>();
        LevelPrefabs.Collider(copy.bomb, 0.3f, 0.3f);
        LevelPrefabs.Sprite(copy.bomb);
        return ship;
    }

    /// <summary>
    /// An end panel (hidden): its translated label and the button back to the main menu.
    /// </summary>
    static GameObject EndPanel(string name, GameObject canvas, string label, string text, MultiGameController game)
    {
        GameObject panel = Build.Obj(name, canvas);
        Build.Label(label, panel, text);
        Build.LabelButton("Main Menu", panel, game.MainMenu, "Main Menu");
        panel.SetActive(false);
        return panel;
    }
}
