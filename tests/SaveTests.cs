/*
 * Checks that progress, settings and sign-in state last through the save. Tests start the host
 * with Play.Start, change Save.Instance or GamePlayController statics, drive scenes with host
 * commands, then restart on the same folder or read its files. GPG_SIGNED_OUT, set by Play.Start
 * or cleared here, decides whether the host is signed in, and clearing it mid-test lets a later
 * menu click sign in. Level1 and BeatTheBosses are the shared steps that bring a run into level1
 * and up to its next-level panel.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Save: progress, sign-in and cloud save, played through the host, each test on its own save
/// folder; then the rules they rest on.
/// </summary>
public class SaveTests
{
    /// <summary>
    /// From the main menu through the controller select into level1, and press to play.
    /// </summary>
    static void Level1()
    {
        // dead is static and keeps its value from earlier tests, so it is cleared before entering
        // level1.
        GamePlayController.dead = false;
        // Stick picks the controller and PTP starts play.
        Play.Run("click Play", "click Stick", "wait 0.5", "click PTP", "wait 0.1");
        Assert.Equal("level1", Engine.ActiveScene);
    }

    /// <summary>
    /// The lost-connection panel is a spawned clone, so it is looked up afresh on each read.
    /// </summary>
    static GameObject Panel { get { return GameObject.Find("Lost Connection(Clone)"); } }

    [Fact]
    public void ProgressComesBackAfterARestart()
    {
        string dir = Play.Start();
        Level1();
        // coins is added to, not set, so the expected 500 relies on a fresh folder starting at 0.
        Save.Instance.coins += 500;
        Save.Instance.hearts = 2;
        Save.Instance.highScore = 900;
        Save.Instance.slots[1] = true;
        Save.Instance.abilities[3] = true;
        Save.Instance.abilitiesDammage[0] = 3;
        // The run leaves through Pause and Main Menu and a language pick before quit; after the
        // restart all these values are read back.
        Play.Run("click Pause", "click Main Menu", "click Language", "click French", "wait 0.5", "quit");

        Play.Start(dir);
        Save save = Save.Instance;
        Assert.True(save.loaded);
        Assert.Equal(500, save.coins);
        Assert.Equal(2, save.hearts);
        Assert.Equal(900, save.highScore);
        Assert.True(save.slots[1]);
        Assert.True(save.abilities[3]);
        Assert.Equal(3, save.abilitiesDammage[0]);
        Assert.Equal(1, save.language);
        Assert.True(save.isStartedFirstTime);
    }

    [Fact]
    public void AFirstStartGivesGameDataDefaults()
    {
        Play.Start();
        // wait prints nothing once loading is done, so Run returns null.
        Assert.Null(Play.Run("wait 0.5"));
        Save save = Save.Instance;
        Assert.True(save.loaded);
        Assert.True(save.onLine);
        Assert.Equal(10, save.health);
        Assert.Equal(10, save.repair);
        Assert.Equal(0, save.coins);
        Assert.Equal(new[] { -10, -20, -30 }, save.mCD);
        Assert.Equal(new[] { 5, 10, 20 }, save.mDmg);
        Assert.Equal(new[] { 1, 5, 50 }, save.mHealth);
        Assert.Equal(new[] { 1000, 2000, 3000 }, save.mDmgC);
        Assert.Equal(new[] { 10000, 20000, 50000 }, save.mSpawnC);
        // Only the lengths of these tables are checked: 9, 4, 8, 10 and 8.
        Assert.Equal(new[] { 9, 4, 8, 10, 8 },
            new[] { save.dCost.Length, save.shCost.Length, save.tCost.Length, save.cdCost.Length, save.abilitiesT.Length });
    }

    [Fact]
    public void SignedOutTheMenuAsksToLogInTriesAgainAndWritesNothing()
    {
        string dir = Play.Start(signedOut: true);
        Assert.True(Save.Instance.loaded);
        Assert.False(Save.Instance.onLine);
        foreach (string button in new[] { "Play", "Multi", "Store" })
        {
            Play.Run("click " + button, "wait 0.1");
            Assert.Equal("MainMenu", Engine.ActiveScene);
            Assert.Equal("Log In First !", Play.Text("Error"));
        }
        // Picking a language saves, which signed out only tries sign-in again.
        Play.Run("click Language", "click French", "wait 0.5");
        // Still no file in the folder after the language pick.
        Assert.Empty(Directory.GetFiles(dir));

        // Once the variable is cleared, the first Play click signs in and the second opens
        // ControllerSelect.
        Environment.SetEnvironmentVariable("GPG_SIGNED_OUT", null);
        Play.Run("click Play");
        Assert.True(Save.Instance.onLine);
        Play.Run("click Play");
        Assert.Equal("ControllerSelect", Engine.ActiveScene);
    }

    [Fact]
    public void ANewHighScoreGoesToTheLeaderboard()
    {
        string dir = Play.Start();
        Level1();
        // A score above the saved high score; one frame later both the save and the leaderboard
        // file hold it.
        GamePlayController.Scores = 4321;
        Play.Run("wait 0.1");
        Assert.Equal(4321, Save.Instance.highScore);
        // The leaderboard score is written as plain text to leaderboard-HighScore in the save
        // folder.
        Assert.Equal("4321", File.ReadAllText(Path.Combine(dir, "leaderboard-HighScore")));
    }

    [Fact]
    public void LostConnectionStopsPlayUntilItIsBackAndTheButtonIsTapped()
    {
        Play.Start();
        Level1();
        // net off cuts the connection: the panel appears and time stops.
        Play.Run("net off", "wait 0.5");
        Assert.NotNull(Panel);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("Lost Connection... Check Your Internet", Play.Text("Lc"));

        // Retry while still offline keeps the panel.
        Play.Run("click Retry", "wait 0.5");
        Assert.NotNull(Panel);
        Assert.Equal(0f, Time.timeScale);

        Play.Run("net on", "wait 0.5");
        Assert.NotNull(Panel);
        // Only after net on does Retry close the panel and restore time.
        Play.Run("click Retry", "wait 0.5");
        Assert.Null(Panel);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void BackInTheMainMenuOneSavePlaysItsMusicAndIsSilentWithMusicOff()
    {
        Play.Start();
        Save save = Save.Instance;
        Level1();
        Assert.False(save.GetComponent<AudioSource>().isPlaying);
        Play.Run("click Pause", "click Main Menu", "wait 0.5");

        Assert.Equal("MainMenu", Engine.ActiveScene);
        // Exactly one Save object remains after returning, and it is the same instance as before
        // level1.
        Assert.Single(Engine.Objects, o => o.tag == "Save");
        Assert.Same(save, Save.Instance);
        Assert.True(Social.localUser.authenticated);
        AudioSource music = save.GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Assert.Equal(1f, music.volume);

        // musicOff takes effect on the next MainMenu load, bringing the volume to 0.
        save.musicOff = true;
        Play.Run("scene MainMenu", "wait 0.5");
        Assert.Single(Engine.Objects, o => o.tag == "Save");
        Assert.Equal(0f, music.volume);
    }

    [Fact]
    public void TheScoreCarriesIntoLevel2AndEachEndOfARunClearsIt()
    {
        Play.Start();
        Level1();
        BeatTheBosses();
        GamePlayController.Scores = 700;
        // Next keeps the score: 700 carries into level2.
        Play.Run("click Next", "wait 0.1");
        Assert.Equal("level2", Engine.ActiveScene);
        Assert.Equal(700, Save.Instance.score);
        Assert.Equal(700, GamePlayController.Scores);

        // Replay starts level1 over at 0.
        Play.Run("click PTP", "click Pause", "click Replay", "wait 0.1");
        Assert.Equal("level1", Engine.ActiveScene);
        Assert.Equal(0, Save.Instance.score);
        Assert.Equal(0, GamePlayController.Scores);

        // Main Menu from level1 also leaves the score at 0.
        Play.Run("click PTP", "click Pause", "click Main Menu", "wait 0.1");
        Assert.Equal(0, Save.Instance.score);

        // The last level's Next ends the run in the main menu, and the next run starts at 0.
        Level1();
        BeatTheBosses();
        GamePlayController.Scores = 900;
        Play.Run("click Next", "wait 0.1", "click PTP");
        BeatTheBosses();
        // Next on level2 returns to MainMenu, ending the run.
        Play.Run("click Next", "wait 0.1");
        Assert.Equal("MainMenu", Engine.ActiveScene);
        Level1();
        Assert.Equal(0, GamePlayController.Scores);
    }

    /// <summary>
    /// The bosses come one at a time; the next-level panel waits for the last one.
    /// </summary>
    static void BeatTheBosses()
    {
        // The panel is inactive, so it is found through Engine.Objects rather than
        // GameObject.Find; Single throws unless exactly one object has that name.
        GameObject next = Engine.Objects.Single(o => o.name == "NextLevelPanel");
        // With time 0 the spawner brings out a boss within the next 0.1 s.
        GameObject.Find("BossSpawner").GetComponent<BossSpawner>().time = 0;
        Play.Run("wait 0.1");
        UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Boss"));
        Play.Run("wait 0.1");
        // Destroying the first boss brings a second, and the panel stays hidden until that one is
        // gone too.
        Assert.NotNull(GameObject.FindGameObjectWithTag("Boss"));
        Assert.False(next.activeSelf);
        UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Boss"));
        Play.Run("wait 0.1");
        Assert.True(next.activeSelf);
    }

    [Fact]
    public void ALaterSignInReadsTheSaveIntoTheSameArrays()
    {
        string dir = Play.Start();
        Save.Instance.coins = 77;
        Save.Instance.slotAbility[2] = 5;
        // SaveData writes coins 77 and slot 2 = 5 to the folder.
        Save.Instance.SaveData();

        // Restarting signed out on the same folder does not read it, so coins are 0.
        Play.Start(dir, signedOut: true);
        Assert.Equal(0, Save.Instance.coins);
        int[] slotAbility = Save.Instance.slotAbility;
        Environment.SetEnvironmentVariable("GPG_SIGNED_OUT", null);
        Play.Run("click Store");
        Assert.Equal(77, Save.Instance.coins);
        // Signing in later fills the same slotAbility array instead of replacing it.
        Assert.Same(slotAbility, Save.Instance.slotAbility);
        Assert.Equal(5, slotAbility[2]);
    }
}
