/*
 * Drives whole levels through the Play harness. Each test calls Play.Start (which gives the save
 * folder), writes the Save.Instance fields it needs and opens a scene with Level or a raw "scene"
 * line. It then steps the game with script lines such as "click", "hold", "axis" and "wait", and
 * reads the outcome from named scene objects, Save.Instance and the static GamePlayController
 * fields. Level silences the spawners, so each test places its own enemies, beams and pickups with
 * Spawn, EnemyAt and Pickup. Statics such as GamePlayController.dead and the Chartboost event are
 * shared between tests, which is why Level clears dead and the game-over test unsubscribes in
 * finally.
 */
using System;
using System.IO;
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The levels, played through the host on level1 and level2, then the rules they rest on.
/// </summary>
public class LevelTests
{
    /// <summary>
    /// Scene names of the four objects that carry an EnemySpawner. Level silences each one, and
    /// EveryEnemyIsWorth100 takes one enemy from each, so its expected 400 score is 4 × 100.
    /// </summary>
    static readonly string[] EnemySpawners = { "EnemySpawner", "LeftEnemySpawner", "RightEnemySpawner", "KamikaziSpawner" };

    /// <summary>
    /// Opens the level in that control mode and taps press-to-play. Quiet: no spawner sends
    /// anything, the test brings in what it needs.
    /// </summary>
    static void Level(string scene = "level1", bool quiet = true)
    {
        // Statics outlive Engine.Reset: a game over of an earlier test must not carry over.
        GamePlayController.dead = false;
        // Set before the scene line runs, so the level opens in the Buttons mode.
        Save.Select = "Buttons";
        Play.Run("scene " + scene);
        // A fire time of a million seconds puts every spawn far beyond any wait a test runs (a few
        // seconds at most), so only what the test spawns itself is in play.
        if (quiet)
        {
            foreach (string name in EnemySpawners)
                Get<EnemySpawner>(name).fireTime = 1e6f;
            Get<MetorSpawner>("MetorSpawner").fireTime = 1e6f;
            Get<BomberSpawner>("BomberSpawner").fireTime = 1e6f;
            // The boss spawner is timed by time instead. BossesOneAtATime writes 1 there and sees
            // the first boss after "wait 1".
            Get<BossSpawner>("BossSpawner").time = 1e6f;
        }
        // The level stands still at timeScale 0 until PTP is tapped, as LevelWaitsForTheTap
        // checks; the short wait then lets it run before the test acts.
        Play.Run("click PTP", "wait 0.2");
    }

    static T Get<T>(string name) where T : Component
    {
        // GameObject.Find gives null when no object has that name, and Active turns that into
        // false. Here GetComponent on the null throws, so a wrong name fails the test at once.
        return GameObject.Find(name).GetComponent<T>();
    }

    static GameObject Spawn(GameObject prefab, float x, float y, Transform parent = null)
    {
        // Places a copy at (x, y, 0) with no rotation; with a parent, the copy becomes a child of
        // that transform.
        return UnityEngine.Object.Instantiate(prefab, new Vector3(x, y), Quaternion.identity, parent);
    }

    /// <summary>
    /// Each of these properties looks its object up again on every read, so it stays valid after
    /// Replay or Next reload the scene.
    /// </summary>
    static Transform Ship { get { return GameObject.Find("Player").transform; } }
    static float Health { get { return Get<Slider>("Health").value; } }
    /// <summary>
    /// The beam fired by the EnemySpawner's Enemy1 prefab, used as the standard hit on the ship: it
    /// takes 1 health on level1 and 2 on level2.
    /// </summary>
    static GameObject EnemyBeam { get { return Get<EnemySpawner>("EnemySpawner").Enemy1.GetComponent<Enemy>().beam; } }

    /// <summary>
    /// An enemy beam that lands on the ship (from above it, past a shield).
    /// </summary>
    static void HitShip(float above = 0)
    {
        Spawn(EnemyBeam, Ship.position.x, Ship.position.y + above);
        // The longer 0.25 s wait gives a beam started above the ship (1.2 in ShieldTakesTheHits)
        // time to come down before anything is checked.
        Play.Run(above == 0 ? "wait 0.05" : "wait 0.25");
    }

    static GameObject Pickup(string tag)
    {
        // Single throws when no collectable of the Metor prefab has that tag, or when more than
        // one does.
        return Get<MetorSpawner>("MetorSpawner").metor.GetComponent<Metor>().collectables.Single(c => c.tag == tag);
    }

    /// <summary>
    /// An enemy of that spawner above the ship, under the spawner as the spawner puts it. It does
    /// not fire: its beams would meet the test's shots.
    /// </summary>
    static GameObject EnemyAt(string spawner, float y)
    {
        EnemySpawner parent = Get<EnemySpawner>(spawner);
        GameObject enemy = Spawn(parent.Enemy1, 0, y, parent.transform);
        // An enemy may carry Enemy or LeftEnemy, so both are tried. Unity's bool conversion makes
        // a missing component false.
        if (enemy.GetComponent<Enemy>())
            enemy.GetComponent<Enemy>().fireTime = 1e6f;
        if (enemy.GetComponent<LeftEnemy>())
            enemy.GetComponent<LeftEnemy>().fireTime = 1e6f;
        return enemy;
    }

    static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    [Fact]
    public void ShipStaysInsideItsArea()
    {
        Play.Start();
        Level();
        // The right stop is 5 × width / height less 0.2, and the left stop sits 0.4 inside its
        // mirror. At 1600 × 900, max is 8.689 and the left stop is −8.489; two seconds of full
        // input reaches both walls, and y stops at −3.8 and 1.9.
        float max = 5f * Screen.width / Screen.height - 0.2f;
        Play.Run("axis Horizontal -1", "axis Vertical -1", "wait 2");
        Assert.Equal(-max + 0.2f, Ship.position.x, 4);
        Assert.Equal(-3.8f, Ship.position.y, 4);
        Play.Run("axis Horizontal 1", "axis Vertical 1", "wait 2");
        Assert.Equal(max, Ship.position.x, 4);
        Assert.Equal(1.9f, Ship.position.y, 4);
    }

    [Fact]
    public void LevelWaitsForTheTapAndShowsHudAndEquippedAbilities()
    {
        Play.Start();
        Save.Instance.coins = 70;
        Save.Instance.hearts = 2;
        Save.Instance.abilities[1] = true;
        Save.Instance.slots[0] = Save.Instance.slots[1] = true;
        Save.Instance.slotAbility[0] = 2;
        // Done by hand because Level is not used here: Level would tap PTP, and the scene must
        // still be waiting when timeScale is read.
        GamePlayController.dead = false;
        Play.Run("scene level1", "wait 1");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("3", Get<Text>("Lives").text);
        Assert.Equal("0", Get<Text>("Score").text);
        Assert.Equal("70", Get<Text>("Coins").text);
        Assert.Equal("2", Get<Text>("Hearts").text);
        // Slot 1 holds Shield (ability 2): its button sits there; slot 2 is open and empty.
        Assert.False(Active("Pos1"));
        Assert.Equal(new Vector3(-2.5f, -4.5f), GameObject.Find("Shield").transform.position);
        Assert.True(Active("Pos2"));
        Assert.True(Get<Button>("Shield").interactable);
        Assert.False(Get<Button>("SBeam").interactable);
        Play.Run("click PTP");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Active("PTP"));
    }

    [Fact]
    public void ShotsLowerHealthAndKillsGiveScoreAndCoins()
    {
        Play.Start();
        Level();
        GameObject enemy = EnemyAt("LeftEnemySpawner", 0f);
        Play.Run("click Fire", "wait 0.3");
        // One Fire leaves this enemy 1 health. A second Fire kills it, for 100 score and 10 coins.
        Assert.Equal(1, enemy.GetComponent<EnemyHealh>().Health);
        Play.Run("click Fire", "wait 0.5");
        Assert.True(enemy == null);
        Assert.Equal(100, GamePlayController.Scores);
        Assert.Equal(10, Save.Instance.coins);

        // The held button fires a stream: a bomber (health 20, here 1 left) is worth 1000.
        GameObject bomber = Spawn(Get<BomberSpawner>("BomberSpawner").bomber, 0, -0.5f);
        bomber.GetComponent<Bomber>().fireTime = 1e6f;
        // Health is lowered only after a first wait, the order every test here keeps. The held
        // stream then kills the bomber for 1000 score and 50 coins (10 to 60).
        Play.Run("wait 0.05");
        bomber.GetComponent<EnemyHealh>().Health = 1;
        Play.Run("hold Fire", "wait 1.5", "release Fire");
        Assert.True(bomber == null);
        Assert.Equal(1100, GamePlayController.Scores);
        Assert.Equal(60, Save.Instance.coins);

        // An enemy that gets past the bottom costs 30.
        EnemyAt("EnemySpawner", -5.25f);
        // The enemy starts below the bottom at y −5.25, so half a second is enough for it to count
        // as gone: 1100 − 30 = 1070.
        Play.Run("wait 0.5");
        Assert.Equal(1070, GamePlayController.Scores);
    }

    [Fact]
    public void RepairHealsUpToTheMaximumAndGunsLastTheirTime()
    {
        Play.Start();
        Save.Instance.abilitiesT[0] = Save.Instance.abilitiesT[1] = Save.Instance.abilitiesT[2] = 1;
        Level();
        HitShip();
        HitShip();
        // Each beam takes 1 of the 10 health, so two hits leave 8; the repair brings it back only
        // as far as 10.
        Assert.Equal(8, Health);
        Spawn(Pickup("repair"), 0, 0);
        Play.Run("wait 1");
        Assert.Equal(10, Health);

        // A newer gun outlasts the older one's timer: only the triple shot fires.
        Spawn(Pickup("gun1"), Ship.position.x, Ship.position.y);
        Play.Run("wait 0.5");
        Spawn(Pickup("gun2"), Ship.position.x, Ship.position.y);
        // Fire comes 1.2 s after gun1 and 0.7 s after gun2. The 4 s wait that follows lets gun2
        // run out before the loop.
        Play.Run("wait 0.7", "click Fire");
        Assert.True(Active("TripleShot(Clone)"));
        Assert.False(Active("Shot(Clone)"));
        Play.Run("wait 4");

        string[] guns = { "gun1", "gun2", "gun3" };
        string[] shots = { "DoubleShot(Clone)", "TripleShot(Clone)", "QuadraShot(Clone)" };
        for (int i = 0; i < 3; i++)
        {
            Spawn(Pickup(guns[i]), Ship.position.x, Ship.position.y);
            Play.Run("wait 0.1", "click Fire");
            Assert.True(Active(shots[i]));
            // Each gun has ended 4.1 s after its pickup, and the plain Shot fires again.
            Play.Run("wait 4", "click Fire");
            Assert.True(Active("Shot(Clone)"));
            Assert.False(Active(shots[i]));
        }
    }

    [Fact]
    public void EachAbilityButtonDoesItsEffectAndCountsDown()
    {
        Play.Start();
        for (int i = 0; i < 10; i++)
        {
            Save.Instance.abilities[i] = true;
            // A stored −3 shows as a 3 s countdown on the button's child text. The last button is
            // clicked about 2.1 s after the first, so the final 3.5 s wait brings all ten back.
            Save.Instance.abilitiesTR[i] = -3;
        }
        Level();
        string[] buttons = { "SBeam", "BlueBeam", "Shield", "Mine", "SBullet", "BlueBomb", "Rockets", "FrontShield", "YellowBomb", "WhiteBomb" };
        // Effects are found by clone name, which differs from the button name for SBullet
        // (lightning) and Rockets (Rocket).
        string[] effects = { "SBeam", "BlueBeam", "Shield", "Mine", "lightning", "BlueBomb", "Rocket", "FrontShield", "YellowBomb", "WhiteBomb" };
        for (int i = 0; i < 10; i++)
        {
            Play.Run("click " + buttons[i]);
            Assert.True(Active(effects[i] + "(Clone)"), buttons[i]);
            Assert.False(Get<Button>(buttons[i]).interactable);
            Assert.Equal("3", GameObject.Find(buttons[i]).transform.GetChild(0).GetComponent<Text>().text);
            // The sky beam and the blue beam wipe each other out: one at a time.
            Play.Run(i == 0 ? "wait 2" : "wait 0.01");
        }
        Play.Run("wait 3.5");
        Assert.True(buttons.All(b => Get<Button>(b).interactable));
    }

    [Fact]
    public void AtZeroHealthTheShipExplodesLosesALifeAndComesBackInvincible()
    {
        Play.Start();
        Save.Instance.health = 2;
        Level();
        HitShip();
        // Save.health 2 is the full health here: one beam leaves 1, and the second empties it and
        // costs a life (3 to 2).
        Assert.Equal(1, Health);
        HitShip();
        Play.Run("wait 0.1");
        Assert.Equal(2, GamePlayController.lives);
        Assert.Equal("2", Get<Text>("Lives").text);
        Play.Run("wait 0.6");
        // At 0.7 s after the loss the ship sits at y −6. By 3.2 s it is back between −2.7 and −2.5
        // with full health, and a beam does nothing until the next 2.5 s wait has passed.
        Assert.Equal(-6f, Ship.position.y);
        Play.Run("wait 2.5");
        Assert.InRange(Ship.position.y, -2.7f, -2.5f);
        Assert.Equal(2, Health);
        HitShip();
        Assert.Equal(2, Health);
        Play.Run("wait 2.5");
        // The blink shows again only the parts that were shown.
        Assert.True(Active("sCannon"));
        Assert.False(Active("dCannon") || Active("bullet2"));
        HitShip();
        Assert.Equal(1, Health);
    }

    [Fact]
    public void GameOverContinueReplayAndMainMenu()
    {
        string dir = Play.Start();
        int interstitials = 0;
        // The Chartboost event is static and outlives the test, so the counter is removed in
        // finally even when an assert fails.
        Action<CBLocation> count = location => interstitials++;
        Chartboost.didDisplayInterstitial += count;
        try
        {
            Save.Instance.health = 1;
            Save.Instance.hearts = 1;
            Level();
            Play.Run("wait 1");
            // Scores and lives are written straight into the statics after the level runs, so one
            // beam at health 1 ends the game with 500 to record.
            GamePlayController.Scores = 500;
            GamePlayController.lives = 1;
            HitShip();
            Play.Run("wait 0.1");
            Assert.True(Active("GameOverPanel"));
            Assert.Equal(0, Time.timeScale);
            Assert.Equal(500, Save.Instance.highScore);
            // The save file is split on '|': field 6 holds the high score, and field 5 holds the
            // coins, as InGameStore checks.
            Assert.Equal("500", File.ReadAllText(Path.Combine(dir, "Save")).Split('|')[6]);
            Assert.Equal(1, interstitials);

            // A heart buys 3 lives.
            Play.Run("click Continue");
            Assert.Equal(3, GamePlayController.lives);
            Assert.Equal(0, Save.Instance.hearts);
            Assert.Equal(1, Time.timeScale);
            Assert.False(Active("GameOverPanel"));

            // No heart: the extra-life panel and the video, which gives one.
            GamePlayController.lives = 1;
            // Waits longer than the return and the invincible spell seen in AtZeroHealth, so the
            // next beam counts.
            Play.Run("wait 5");
            HitShip();
            Play.Run("wait 0.1", "click Continue");
            // With no heart left, Continue takes the extra-life path: the video adds a heart, and
            // the game-over panel stays.
            Assert.Equal(1, Save.Instance.hearts);
            Assert.True(Active("GameOverPanel"));

            Play.Run("click Replay", "wait 0.1");
            Assert.Equal("level1", Engine.ActiveScene);
            Assert.Equal(0, GamePlayController.Scores);
            Assert.True(Active("PTP"));
            // Main Menu is reached through Pause, which set timeScale to 0, yet the menu must run
            // at 1.
            Play.Run("click PTP", "click Pause", "click Main Menu", "wait 0.1");
            Assert.Equal("MainMenu", Engine.ActiveScene);
            Assert.Equal(1, Time.timeScale);
        }
        finally
        {
            Chartboost.didDisplayInterstitial -= count;
        }
    }

    [Fact]
    public void PauseAndTheShipDescription()
    {
        Play.Start();
        Save.Instance.abilities[1] = true;
        Save.Instance.slots[0] = true;
        Save.Instance.slotAbility[0] = 2;
        // The description shows this health as "30". Owning ability 1 turns Disc2 and ShieldView
        // green and hides Lock2.
        Save.Instance.health = 30;
        Level();
        Play.Run("click Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Active("PausePanel") && Active("Paused"));
        Play.Run("click ShipInfo");
        Assert.Equal("30", Get<Text>("ShipHealth").text);
        Assert.Equal(Color.green, Get<Image>("Disc2").color);
        Assert.Equal(Color.green, Get<Image>("ShieldView").color);
        Assert.False(Active("Lock2"));
        Play.Run("click Stat2");
        Assert.True(Get<Animator>("ShieldA").GetBool("anim"));
        // Disc1 stays locked while ShieldA's animation runs.
        Assert.False(Get<Button>("Disc1").interactable);
        Play.Run("click Close");
        Assert.False(Active("ShipDisc"));
        // Closed during the upgrade animation: it opens again unlocked.
        Play.Run("click ShipInfo");
        Assert.True(Get<Button>("Disc1").interactable);
        Assert.False(Get<Animator>("ShieldA").GetBool("anim"));
        Play.Run("click Close");
        Play.Run("click Pause");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Active("PausePanel") || Active("Paused"));

        // A language picked while paused opens a running main menu.
        Play.Run("click Pause", "click Language", "click French", "wait 0.1");
        Assert.Equal("MainMenu", Engine.ActiveScene);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void InGameStoreFillsItsPanelsAndSavesOnClose()
    {
        string dir = Play.Start();
        Save.Instance.coins = 1000;
        Level();
        Play.Run("click Shop", "wait 0.5");
        // The panel is filled after the half-second wait. Buying DamageUp0 for 100 takes 1000
        // coins to 900 and raises abilitiesDammage[0] to 2, and StoreOff writes the save file.
        Assert.Equal("100", Get<Text>("DamageCost0").text);
        Assert.Equal("10", Get<Text>("ShieldLevel3").text);
        Play.Run("click DamageUp0", "click StoreOff");
        Assert.False(Active("StorePanel"));
        Assert.Equal(2, Save.Instance.abilitiesDammage[0]);
        Assert.Equal("900", File.ReadAllText(Path.Combine(dir, "Save")).Split('|')[5]);
    }

    [Fact]
    public void BossesOneAtATimeThenTheNextLevel()
    {
        Play.Start();
        Level();
        foreach (string scene in new[] { "level2", "MainMenu" })
        {
            // Each pass sets the boss timer back to 1, since Level left it at a million, so a boss
            // is up after each "wait 1".
            Get<BossSpawner>("BossSpawner").time = 1f;
            long score = GamePlayController.Scores;
            foreach (string boss in new[] { "Boss1(Clone)", "Boss2(Clone)" })
            {
                Play.Run("wait 1");
                // The Boss tag sits on a child of the boss, so the parent's name tells which boss
                // is up. NextLevelPanel stays hidden until both bosses are dead.
                Assert.Equal(boss, GameObject.FindGameObjectWithTag("Boss").transform.parent.name);
                Assert.False(Active("NextLevelPanel"));
                GameObject.Find(boss).GetComponent<EnemyHealh>().Health = 0;
                Play.Run("wait 1.1");
            }
            // The two bosses add 2000 in all; Next loads level2 and then MainMenu.
            Assert.Equal(score + 2000, GamePlayController.Scores);
            Assert.True(Active("NextLevelPanel"));
            Play.Run("click Next", "wait 0.1");
            Assert.Equal(scene, Engine.ActiveScene);
            if (scene == "level2")
            {
                // level2 is reopened with Level to silence its spawners. The score carried over
                // from level1 stays, because Scores is static.
                Level("level2");
                Assert.Equal(score + 2000, GamePlayController.Scores);
            }
        }
    }

    [Fact]
    public void AbilityAndBossCoinPickups()
    {
        Play.Start();
        Level();
        Spawn(Pickup("Ability3"), 0, 0);
        Play.Run("wait 1");
        // The Ability3 pickup unlocks ability 2 and opens slot 0.
        Assert.True(Save.Instance.abilities[2] && Save.Instance.slots[0]);
        // A BossCoin2 is worth 1000 coins, 2000 with doubleCoin and 4000 with quadraCoin.
        long[] coins = { 1000, 2000, 4000 };
        for (int i = 0; i < 3; i++)
        {
            Save.Instance.doubleCoin = i == 1;
            Save.Instance.quadraCoin = i == 2;
            long before = Save.Instance.coins;
            Spawn(Pickup("BossCoin2"), 0, 0);
            Play.Run("wait 1");
            Assert.Equal(before + coins[i], Save.Instance.coins);
        }
    }

    [Fact]
    public void LeftEnemyScoresAndTheHitRewardArrives()
    {
        Play.Start();
        Level();
        GameObject enemy = EnemyAt("LeftEnemySpawner", 0f);
        Play.Run("wait 0.05");
        enemy.GetComponent<EnemyHealh>().Health = 1;
        Play.Run("click Fire", "wait 0.6");
        Assert.Equal(100, GamePlayController.Scores);
        Assert.Equal(10, Save.Instance.coins);

        // A shot that takes out an enemy beam goes with it; its +30 and coins still come.
        Spawn(EnemyBeam, 0, -1f).GetComponent<Beam>().enabled = false;
        Play.Run("click Fire", "wait 0.7");
        Assert.Equal(130, GamePlayController.Scores);
        Assert.Equal(15, Save.Instance.coins);
    }

    [Fact]
    public void DamageFollowsUpgradesAndTheLevel()
    {
        Play.Start();
        Save.Instance.abilitiesDammage[0] = 4;
        Level("level2");
        // level2: enemies have 4 health and beams take 2; an upgraded shot takes 4.
        GameObject enemy = EnemyAt("LeftEnemySpawner", 0f);
        Play.Run("wait 0.05");
        Assert.Equal(4, enemy.GetComponent<EnemyHealh>().Health);
        Play.Run("click Fire", "wait 0.5");
        Assert.True(enemy == null);
        HitShip();
        // One level2 beam: 10 − 2 = 8.
        Assert.Equal(8, Health);
    }

    [Fact]
    public void ShieldTakesTheHitsUntilItsPowerIsGone()
    {
        Play.Start();
        Save.Instance.abilities[1] = true;
        Save.Instance.abilitiesTR[0] = -1;
        Level();
        Play.Run("click Shield", "wait 0.1");
        for (int i = 0; i < 10; i++)
            HitShip(1.2f);
        Assert.Equal(10, Health);
        Assert.False(Active("Shield(Clone)"));
        HitShip(1.2f);
        Assert.Equal(9, Health);
    }

    [Fact]
    public void CooldownHaltsWhilePausedAndOneNeverWrittenIs300()
    {
        Play.Start();
        Save.Instance.abilities[1] = Save.Instance.abilities[2] = true;
        Save.Instance.abilitiesTR[3] = -2;
        Level();
        Play.Run("click Shield");
        Assert.False(Get<Button>("Shield").interactable);
        // Shield's cooldown value was never written, so its countdown shows 300.
        Assert.Equal("300", GameObject.Find("Shield").transform.GetChild(0).GetComponent<Text>().text);
        // Mine's −2 gives a 2 s cooldown. The 5 paused seconds do not count, so Mine is still down
        // after 1 running second and back after 2.1.
        Play.Run("click Mine", "click Pause", "wait 5", "click Pause", "wait 1");
        Assert.False(Get<Button>("Mine").interactable);
        Play.Run("wait 1.1");
        Assert.True(Get<Button>("Mine").interactable);
    }

    [Fact]
    public void EveryEnemyIsWorth100AndQuadraCoinWinsOverDouble()
    {
        Play.Start();
        Save.Instance.doubleCoin = Save.Instance.quadraCoin = true;
        Level();
        foreach (string spawner in EnemySpawners)
        {
            GameObject enemy = EnemyAt(spawner, 2f);
            Play.Run("wait 0.05");
            // Health 0 kills without a shot. Four kills give 400 score and, with quadraCoin
            // winning over doubleCoin, 4 × 40 = 160 coins rather than 80.
            enemy.GetComponent<EnemyHealh>().Health = 0;
            Play.Run("wait 0.5");
            Assert.True(enemy == null, spawner);
        }
        Assert.Equal(400, GamePlayController.Scores);
        Assert.Equal(160, Save.Instance.coins);
    }

    [Fact]
    public void PauseCannotLeaveGameOver()
    {
        Play.Start();
        Save.Instance.health = 1;
        Level();
        GamePlayController.lives = 1;
        HitShip();
        // After game over, Pause opens no panel and resumes nothing, and dead stays set; that is
        // why Level clears it before the next test.
        Play.Run("wait 0.1", "click Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(GamePlayController.dead);
        Assert.False(Active("PausePanel"));
    }
}
