/*
 * Drives the controller select, the ability slot panels and the side-view scene through the Play
 * host, then checks Save.Instance, the GamePlayController statics and the scene objects. Each test
 * calls Play.Start for a fresh save and sets Save fields before opening a scene, because the first
 * entry to ControllerSelect writes defaults and reloads. Save arrays are zero-based, but slot and
 * ability names and the stored slotAbility values count from one, so slots[0] backs Slot1 and
 * abilities[2] backs Ability3.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The controller select, the ability slots and the side-view ship, played through the host.
/// </summary>
public class SelectTests
{
    /// <summary>
    /// Opens ControllerSelect once so the first-run defaults are written and the scene reloaded.
    /// </summary>
    static void OpenSelect()
    {
        // The one-second wait lets the first-run reload finish, so later lookups find the reloaded
        // scene's objects rather than destroyed ones.
        Play.Run("scene ControllerSelect", "wait 1");
    }

    /// <summary>
    /// Reads the panel Animator's "SlideIN" flag, which is true once the panel's slot is clicked
    /// and false again after an ability is picked.
    /// </summary>
    static bool SlideIn(string panel)
    {
        return GameObject.Find(panel).GetComponent<Animator>().GetBool("SlideIN");
    }

    /// <summary>
    /// Each row gives a mode's button, its input for moving right, its input for moving right and
    /// up, and another mode's input that must be ignored: Stick reads H and V, Buttons reads
    /// Horizontal and Vertical, Phone reads tilt.
    /// </summary>
    [Theory]
    [InlineData("Stick", "axis H 1", "axis V 1", "axis Horizontal 1")]
    [InlineData("Buttons", "axis Horizontal 1", "axis Vertical 1", "axis H 1")]
    [InlineData("Phone", "tilt 1 0", "tilt 1 1", "axis Horizontal 1")]
    public void ControlButtonOpensLevel1WhereTheShipMovesWithItsInputInsideItsArea(string mode, string right, string rightUp, string other)
    {
        Play.Start();
        OpenSelect();
        Play.Run("click " + mode, "wait 1");
        Assert.Equal("level1", Engine.ActiveScene);
        Assert.Equal(mode, Save.Select);
        Play.Run("click PTP", "wait 0.5");
        Transform ship = GameObject.Find("Player").transform;
        Vector3 start = ship.position;

        // Another mode's input leaves the ship where it is.
        Play.Run(other, "wait 0.5", "axis Horizontal 0", "axis H 0");
        Assert.Equal(start, ship.position);

        Play.Run(right, "wait 0.2");
        Assert.True(ship.position.x > start.x);
        // Held for long, the ship stops at the right and top edges of its area.
        Play.Run(rightUp, "wait 5");
        Vector3 edge = ship.position;
        Play.Run("wait 1");
        Assert.Equal(edge, ship.position);
        Assert.True(edge.y > start.y);
        Assert.InRange(edge.y, -3.8f, 1.9f);
        // The right bound scales with the aspect ratio: at 1920 by 1080 it is 5 * 1920 / 1080,
        // about 8.89.
        Assert.InRange(edge.x, 0f, 5f * Screen.width / Screen.height);
    }

    [Fact]
    public void PickingAnOwnedAbilityPutsItInTheSlotAndSavesIt()
    {
        string dir = Play.Start();
        // Unlocks Slot1 and gives ability 3; after the pick slotAbility[0] holds 3, while 0 marks
        // an empty slot.
        Save.Instance.slots[0] = true;
        Save.Instance.abilities[2] = true;
        OpenSelect();

        Play.Run("click Slot1");
        Assert.True(SlideIn("Panel1"));
        Play.Run("click Panel1Ability3", "wait 0.5");
        Assert.Equal(3, Save.Instance.slotAbility[0]);
        Assert.False(SlideIn("Panel1"));

        // Restarting on the same folder reloads the save, so these checks pass only if the pick
        // was written.
        Play.Start(dir);
        Assert.Equal(3, Save.Instance.slotAbility[0]);
        Assert.True(Save.Instance.abilities[2]);
    }

    [Fact]
    public void LockedSlotIsRefused()
    {
        Play.Start();
        Save.Instance.slots[0] = true;
        Save.Instance.abilities[2] = true;
        OpenSelect();

        Assert.StartsWith("error", Play.Run("click Slot2"));
        // The panel's own button refuses too.
        Play.Run("click Panel2Ability3");
        Assert.Equal(0, Save.Instance.slotAbility[1]);
    }

    [Fact]
    public void AbilityNotOwnedIsRefused()
    {
        Play.Start();
        Save.Instance.slots[0] = true;
        OpenSelect();

        Play.Run("click Slot1");
        Assert.StartsWith("error", Play.Run("click Panel1Ability4"));
        Assert.Equal(0, Save.Instance.slotAbility[0]);
    }

    [Fact]
    public void AbilityInAnotherSlotIsRefused()
    {
        Play.Start();
        Save.Instance.slots[0] = Save.Instance.slots[1] = true;
        Save.Instance.abilities[2] = Save.Instance.abilities[4] = true;
        OpenSelect();

        Play.Run("click Slot1", "click Panel1Ability3", "click Slot2");
        // Ability 3 already sits in Slot1, so it is refused for Slot2, while owned ability 5 is
        // accepted, leaving 3 and 5 in the first two slots.
        Assert.StartsWith("error", Play.Run("click Panel2Ability3"));
        Play.Run("click Panel2Ability5");
        Assert.Equal(new[] { 3, 5 }, Save.Instance.slotAbility.Take(2));
    }

    [Fact]
    public void FirstRunWritesTheDefaultsAndReloadsOnce()
    {
        Play.Start();
        Assert.Equal(0, Save.Instance.dCost[0]);

        // LoadScene writes the defaults at once, before any wait, so dCost[0] is already 100 on
        // the next lines.
        Engine.LoadScene("ControllerSelect");
        GameObject first = GameObject.Find("Abilities");
        Assert.Equal(100, Save.Instance.dCost[0]);
        Assert.True(Save.Instance.isStartedFirstTime);
        Play.Run("wait 0.1");
        GameObject second = GameObject.Find("Abilities");
        // Unity's overloaded == reports a destroyed object as null, so this shows the reload
        // destroyed the first scene's object; Assert.Null would check the plain reference instead.
        Assert.True(first == null);
        Play.Run("wait 2");
        // Two seconds on, the scene is still ControllerSelect with its objects present, so the
        // reload did not repeat.
        Assert.Equal("ControllerSelect", Engine.ActiveScene);
        Assert.True(second != null);

        Play.Run("click MainMenu", "wait 0.1");
        Assert.Equal("MainMenu", Engine.ActiveScene);
    }

    [Fact]
    public void SignedOutPlayerIsSentBackToTheMainMenu()
    {
        Play.Start(signedOut: true);
        Play.Run("scene ControllerSelect", "wait 0.5");
        Assert.Equal("MainMenu", Engine.ActiveScene);
        Assert.Equal(0, Save.Instance.dCost[0]);
    }

    [Fact]
    public void SideViewShipMovesInItsBandFiresAndLosesALifeWhenHit()
    {
        Play.Start();
        Play.Run("scene SideView", "wait 0.1");
        GameObject spawner = GameObject.Find("EnemySpawner");
        // The beam comes from the spawner's Enemy2 prefab and the meteor from MetorSpawner's
        // prefab; the spawner is then disabled so hits can be staged by hand.
        GameObject beam = spawner.GetComponent<EnemySpawner>().Enemy1.GetComponent<Enemy2>().beam;
        GameObject metor = GameObject.Find("MetorSpawner").GetComponent<EnemySpawner>().Enemy1;
        spawner.SetActive(false);
        Transform ship = GameObject.Find("Player").transform;
        Assert.Equal(new Vector3(-6.5f, 1.6f, 0), ship.position);

        Play.Run("axis Vertical 1", "wait 2");
        // Exact equality holds because the ship stops at its band's limits, 4.4 at the top and
        // -2.8 at the bottom.
        Assert.Equal(4.4f, ship.position.y);
        Play.Run("axis Vertical -1", "wait 2", "axis Vertical 0");
        Assert.Equal(-2.8f, ship.position.y);

        Play.Run("key space down", "key space up", "wait 0.2");
        GameObject shot = GameObject.Find("shot(Clone)");
        Assert.True(shot.transform.position.x > -6);

        int lives = GamePlayController.lives;
        Object.Instantiate(beam, ship.position, Quaternion.identity);
        Play.Run("wait 1");
        Assert.Equal(lives - 1, GamePlayController.lives);
        // A hit sends the ship to x = -10 to start the death sequence.
        Assert.Equal(-10f, ship.position.x);
        // Flies back in along y = 0, then blinks (and takes no hits) before playing again.
        Play.Run("wait 2");
        Assert.InRange(ship.position.x, -6.6f, -6.4f);
        Assert.Equal(0, ship.position.y);
        Object.Instantiate(beam, ship.position, Quaternion.identity);
        Play.Run("wait 0.1");
        Assert.Equal(lives - 1, GamePlayController.lives);
        // A meteor hits in every state, but the running death sequence is not started again.
        Object.Instantiate(metor, ship.position, Quaternion.identity);
        Play.Run("wait 0.1");
        Assert.Equal(lives - 2, GamePlayController.lives);
        Play.Run("wait 0.6");
        // The ship stays near -6.5 instead of going back to -10, showing the death sequence was
        // not restarted.
        Assert.InRange(ship.position.x, -6.6f, -6.4f);
    }

    [Fact]
    public void Enemy2ComesFromTheRightFiresRamsAndCosts30PointsWhenItEscapes()
    {
        Play.Start();
        Play.Run("scene SideView", "wait 3.5");
        Enemy2[] enemies = Engine.Objects.Where(o => o.name == "Enemy2(Clone)").Select(o => o.GetComponent<Enemy2>()).ToArray();
        Assert.Equal(2, enemies.Length);
        Assert.All(enemies, e => Assert.InRange(e.transform.position.x, 5f, 10f));
        Assert.Contains(Engine.Objects, o => o.name == "beam(Clone)" && o.transform.position.x < enemies[0].transform.position.x);

        int lives = GamePlayController.lives;
        GamePlayController.Scores = 100;
        // The first enemy is put on the player to ram it and the second near the left edge to
        // escape; both are destroyed, the ram costs a life and the escape takes 30 of the 100
        // points, leaving 70.
        enemies[0].transform.position = GameObject.Find("Player").transform.position;
        enemies[1].transform.position = new Vector3(-9.9f, -2, 0);
        Play.Run("wait 0.2");
        Assert.True(enemies[0] == null && enemies[1] == null);
        Assert.Equal(lives - 1, GamePlayController.lives);
        Assert.Equal(70, GamePlayController.Scores);
    }
}
