using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The single-player levels, built in code as their scenes hold them: level1 leads to level2,
/// level2 (the same level with tougher enemies) back to the main menu. And the side-view scene.
/// </summary>
public static class LevelScenes
{
    public static void Level1()
    {
        Level(1, 2, 1f, 2f, false, 120f, "level2");
    }

    public static void Level2()
    {
        Level(2, 4, 1.5f, 1.5f, true, 150f, "MainMenu");
    }

    public static void SideView()
    {
        SideViewScene.Build();
    }

    /// <summary>
    /// One level with the GameManagerScript settings that its enemies read, its boss time and the
    /// scene that its next-level panel opens.
    /// </summary>
    static void Level(int dammage, int health, float speed, float fireRate, bool up1, float bossTime, string nextLevel)
    {
        GameManagerScript manager = Build.Add<GameManagerScript>("GameManager", null, "GameManager");
        manager.dammage = dammage;
        manager.health = health;
        manager.speed = speed;
        manager.fireRate = fireRate;
        manager.up1 = up1;
        manager.beamSprite = new Sprite();
        manager.nextLevel = nextLevel;

        GameObject canvas = Build.Obj("Canvas");
        PlayerScript player = Player(canvas);

        // The controller: level music, and a trigger above the screen that removes the shots
        // that fly out (anything but the Player).
        GamePlayController game = Build.Add<GamePlayController>("GamePlayController");
        game.gameObject.AddComponent<AudioSource>();
        game.transform.position = new Vector3(0, 9f);
        LevelPrefabs.Collider(game.gameObject, 30f, 2f);
        game.ads = Build.Add<AdMob>("AdMob");

        // HUD.
        Build.Label("ScoreText", canvas, "Score");
        game.scoreText = Build.Text("Score", canvas);
        game.lifeText = Build.Text("Lives", canvas);
        game.livesText = Build.Text("Hearts", canvas);
        game.coinText = Build.Text("Coins", canvas);
        Build.LabelButton("Pause", canvas, game.Pause, "Pause");
        game.pauseText = Build.Label("Paused", canvas, "Paused").gameObject;
        game.pauseText.SetActive(false);

        // Fire: held (pointer down and up) for a stream of shots, tapped for one.
        Build.HeldButton("Fire", canvas, player.Fire, player.FirePress, player.FireUnpress);
        Build.Button("Shop", canvas, game.StoreOn);

        // Each ability button is locked while its ability is not owned (ButtonsLock).
        Button[] abilityButtons = Build.AbilityButtons(canvas, game, player);
        for (int i = 0; i < abilityButtons.Length; i++)
        {
            abilityButtons[i].gameObject.AddComponent<Animator>();
            ButtonsLock lockButton = abilityButtons[i].gameObject.AddComponent<ButtonsLock>();
            lockButton.numb = i;
            lockButton.lockSprite = new Sprite();
        }

        PressToPlay press = Build.LabelButton("PTP", canvas, null, "Press To Play").gameObject.AddComponent<PressToPlay>();
        press.GetComponent<Button>().onClick.AddListener(press.OnPress);

        // Pause panel, with the ship's description and the languages.
        game.pausePanel = Build.Obj("PausePanel", canvas);
        PausePanel pausePanel = game.pausePanel.AddComponent<PausePanel>();
        Build.LabelButton("Continue", game.pausePanel, game.ContinuePause, "Continue");
        Build.LabelButton("Replay", game.pausePanel, game.Replay, "Replay");
        Build.LabelButton("Main Menu", game.pausePanel, game.MainMenu, "Main Menu");
        Build.Button("ShipInfo", game.pausePanel, pausePanel.ShowShipPanel);
        Build.Button("Language", game.pausePanel, pausePanel.ShowCountPanel);
        pausePanel.shipDes = ShipPanel(canvas);
        pausePanel.countries = Countries(canvas);

        game.gameoverPanel = Build.Obj("GameOverPanel", canvas);
        Build.LabelButton("Continue", game.gameoverPanel, game.ContinueGameOver, "Continue");
        Build.LabelButton("Replay", game.gameoverPanel, game.Replay, "Replay");
        Build.LabelButton("Main Menu", game.gameoverPanel, game.MainMenu, "Main Menu");
        game.gameoverPanel.SetActive(false);

        // No hearts left: this panel comes up (under Canvas, tagged Extra) while the video plays.
        game.heartsPanel = Build.Prefab("Extra Life Panel", "Extra");
        Build.Label("Extra", game.heartsPanel, "You Don't Have Enough Extra Lives");

        game.store = StorePanels.Panel(canvas, null).gameObject;
        game.store.SetActive(false);
        Build.Button("StoreOff", game.store, game.StoreOff);

        GameObject next = Build.Obj("NextLevelPanel", canvas);
        manager.nextLevelPanel = next.AddComponent<NextLevelPanel>();
        Build.Button("Next", next, manager.nextLevelPanel.NextLevel);
        next.SetActive(false);

        // Spawners: the enemies come from above (LeftEnemy from the left, RightEnemy from the
        // right), bombers and bosses from below, on either side of the ship's start so that they
        // do not ram it on their way up.
        LevelPrefabs.Spawner("EnemySpawner", new Vector3(0, 5.5f), LevelPrefabs.Enemy(), 3f, 3f, 8f, 12f, 3, 0.6f);
        LevelPrefabs.Spawner("LeftEnemySpawner", new Vector3(-3.5f, 4f), LevelPrefabs.LeftEnemy(), 2f, 10f, 10f, 15f, 2, 0.8f);
        LevelPrefabs.Spawner("RightEnemySpawner", new Vector3(3.5f, 4f), LevelPrefabs.RightEnemy(), 2f, 15f, 10f, 15f, 2, 0.8f);
        LevelPrefabs.Spawner("KamikaziSpawner", new Vector3(2f, 6f), LevelPrefabs.Kamikazi(), 1f, 20f, 12f, 18f, 1, 1f);

        MetorSpawner metors = Build.Add<MetorSpawner>("MetorSpawner");
        metors.transform.position = new Vector3(0, 6f);
        metors.metor = LevelPrefabs.Metor();

        BomberSpawner bombers = Build.Add<BomberSpawner>("BomberSpawner");
        bombers.gameObject.AddComponent<AudioSource>();
        bombers.transform.position = new Vector3(-1.2f, -6f);
        bombers.bomber = LevelPrefabs.Bomber("Bomber", null);

        BossSpawner bosses = Build.Add<BossSpawner>("BossSpawner");
        bosses.transform.position = new Vector3(1.3f, -6f);
        bosses.time = bossTime;
        Build.Set(bosses, "boss", new GameObject[] { LevelPrefabs.Boss("Boss1", 2), LevelPrefabs.Boss("Boss2", 3) });
        manager.bossSpawner = bosses;
    }

    /// <summary>
    /// The player's ship with its shots and abilities.
    /// </summary>
    static PlayerScript Player(GameObject canvas)
    {
        PlayerScript player = LevelPrefabs.Ship<PlayerScript>(canvas);
        // The blue beam does not move.
        GameObject blueBeam = LevelPrefabs.Projectile("BlueBeam", "BBeam", 10, 0f);
        blueBeam.GetComponent<Collider2D>().size = new Vector2(0.5f, 4.7f);
        LevelPrefabs.Player(player, blueBeam);
        return player;
    }

    /// <summary>
    /// The ship-description panel (ShipDisc): per ability its lock, damage and cooldown labels, its
    /// button (green when equipped) and its upgrade animation; the ship's cannons; health, repair.
    /// </summary>
    static GameObject ShipPanel(GameObject canvas)
    {
        GameObject panel = Build.Obj("ShipDisc", canvas);
        ShipDisc disc = panel.AddComponent<ShipDisc>();
        UnityAction[] buttonClicks =
        {
            disc.Button1, disc.Button2, disc.Button3, disc.Button4, disc.Button5,
            disc.Button6, disc.Button7, disc.Button8, disc.Button9, disc.Button10
        };
        UnityAction[] statClicks =
        {
            disc.Btn1, disc.Btn2, disc.Btn3, disc.Btn4, disc.Btn5, disc.Btn6, disc.Btn7, disc.Btn8, disc.Btn9, disc.Btn10
        };
        disc.locks = new GameObject[10];
        disc.dmg = new GameObject[10];
        disc.cd = new GameObject[10];
        disc.buttons = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            disc.buttons[i] = Build.Button("Disc" + (i + 1), panel, buttonClicks[i]).gameObject;
            Build.Button("Stat" + (i + 1), panel, statClicks[i]);
            disc.locks[i] = Build.Obj("Lock" + (i + 1), panel);
            disc.dmg[i] = Build.Text("Dmg" + (i + 1), panel).gameObject;
            disc.cd[i] = Build.Text("Cd" + (i + 1), panel).gameObject;
        }
        disc.fShActivator = Animated("FrontShieldView", panel);
        disc.shActivator = Animated("ShieldView", panel);
        disc.buLight = Animated("LightView", panel);
        disc.laserCannon = Animated("LaserView", panel);
        disc.bombCannons = Animated("BombsView", panel);
        disc.beamCannon = Animated("BeamView", panel);
        disc.health = Build.Text("ShipHealth", panel).gameObject;
        disc.repair = Build.Text("ShipRepair", panel).gameObject;
        disc.sBeamA = Animated("SBeamA", panel);
        disc.shieldA = Animated("ShieldA", panel);
        disc.mineA = Animated("MineA", panel);
        disc.lightningA = Animated("LightningA", panel);
        disc.bBombA = Animated("BBombA", panel);
        disc.bBeamA = Animated("BBeamA", panel);
        disc.rocket1A = Animated("Rocket1A", panel);
        disc.rocket2A = Animated("Rocket2A", panel);
        disc.fShieldA = Animated("FShieldA", panel);
        disc.yBombA1 = Animated("YBombA1", panel);
        disc.yBombA2 = Animated("YBombA2", panel);
        disc.wBombA = Animated("WBombA", panel);
        Build.Button("Close", panel, disc.Close);
        panel.SetActive(false);
        return panel;
    }

    static GameObject Animated(string name, GameObject parent)
    {
        GameObject obj = Build.Obj(name, parent);
        obj.AddComponent<Image>();
        obj.AddComponent<Animator>();
        return obj;
    }

    /// <summary>
    /// The language panel of the pause menu: one button a language (Languages.SetLanguage) and a
    /// close button (StoreButton.ClosePanel).
    /// </summary>
    static GameObject Countries(GameObject canvas)
    {
        GameObject panel = Build.LanguagePanel("Countries", canvas);
        Button closeButton = Build.Button("CloseCountries", panel, null);
        StoreButton close = closeButton.gameObject.AddComponent<StoreButton>();
        close.panel = panel;
        closeButton.onClick.AddListener(close.ClosePanel);
        panel.SetActive(false);
        return panel;
    }
}
