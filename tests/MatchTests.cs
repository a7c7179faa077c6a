/*
 * Drives two copies of the game into a real-time match: the in-process host run through Play, and
 * a second host started as a child process that reads commands from its standard input and prints
 * what they show. Both are pointed at one loopback port through GPG_RTM_PORT, each with a save
 * folder of its own. Until then advances both games a tenth of a second at a time until a
 * condition on either side holds. An Opponent must be disposed so the room is left and the child
 * ends before the next test. The later tests need no second process: they hand messages straight
 * to the ConnectionHandler to check how each kind is mirrored and spawned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The two-player match, played through the host against a second host process; then
/// the messages and their mirroring.
/// </summary>
public class MatchTests
{
    /// <summary>
    /// The other player: the built host in a process of its own, on the same port, with a save
    /// folder of its own, typed into through its standard input.
    /// </summary>
    sealed class Opponent : IDisposable
    {
        /// <summary>
        /// The child process running the built host, kept so Type can write to its input and
        /// Dispose can end it.
        /// </summary>
        readonly Process process;
        /// <summary>
        /// Every line the child prints, added from the output callback while Show reads it on the
        /// test thread, so every access goes through lock(lines).
        /// </summary>
        readonly List<string> lines = new List<string>();
        /// <summary>
        /// A fresh folder for each opponent, so its save never mixes with the one Play.Start gives
        /// this process.
        /// </summary>
        public readonly string SaveDir = Play.NewSaveDir();

        public Opponent(int port)
        {
            // Runs the assembly that holds Host under dotnet, so the opponent is the same build as
            // the in-process game; the quotes keep a path with spaces in one argument.
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + typeof(Host).Assembly.Location + "\"");
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            // The child inherits this process's environment, so the port and save folder are set
            // explicitly and GPG_SIGNED_OUT is removed, keeping the opponent signed in even when
            // an earlier test left that variable set.
            start.Environment["GPG_RTM_PORT"] = port.ToString();
            start.Environment["GPG_SAVE_DIR"] = SaveDir;
            start.Environment.Remove("GPG_SIGNED_OUT");
            process = Process.Start(start);
            // Data is null when the stream closes; it is stored as an empty line so the search in
            // Show never meets null.
            process.OutputDataReceived += (sender, e) => { lock (lines) lines.Add(e.Data ?? ""); };
            // Standard error is read and thrown away, so the redirected pipe keeps being emptied.
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // Gives the child one simulated second to start and load its save, as Play.Start does
            // here.
            Type("wait 1");
        }

        public bool Ended { get { return process.HasExited; } }

        public void Type(params string[] commands)
        {
            // After the child has exited its input is closed, so nothing is written.
            if (Ended)
                return;
            foreach (string command in commands)
                process.StandardInput.WriteLine(command);
            // Flushed so the child gets the commands now rather than when the buffer fills.
            process.StandardInput.Flush();
            // A host told to quit is let end first, so nothing is typed into its closed input.
            if (commands.Contains("quit"))
                process.WaitForExit(20000);
        }

        // What show prints there now (an unknown command marks its end).
        public string Show()
        {
            // Earlier output is dropped first, so the search below sees only lines printed after
            // this call.
            lock (lines)
                lines.Clear();
            // end is not a command, so the child reports it as unknown; commands run in order, so
            // that report follows every line show printed.
            Type("show", "end");
            Stopwatch clock = Stopwatch.StartNew();
            // Gives up after 20 s or once the child has exited and returns an empty string, so a
            // caller's StartsWith or Contains check is simply false.
            while (clock.Elapsed.TotalSeconds < 20 && !Ended)
            {
                lock (lines)
                {
                    // Example: lines A, B, then the line holding the marker at index 2, give end 2
                    // and return "A\nB".
                    int end = lines.FindIndex(line => line.Contains("unknown command end"));
                    if (end >= 0)
                        return string.Join("\n", lines.Take(end));
                }
                // The short pause lets the output callback add lines between polls.
                Thread.Sleep(10);
            }
            return "";
        }

        // Leaves the room here first, so the opponent's end is not reported to the next test.
        public void Dispose()
        {
            PlayGamesPlatform.Instance.RealTime.LeaveRoom();
            // Kill(true) ends the child and any processes it started; a child that already exited
            // after quit is not killed.
            if (!Ended)
                process.Kill(true);
            // A bounded wait, so a child that does not stop holds the run for at most 5 s.
            process.WaitForExit(5000);
            process.Dispose();
        }
    }

    /// <summary>
    /// Binds to port 0 so the system picks an unused loopback port, reads that number, and releases
    /// the port for the two hosts to use.
    /// </summary>
    static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    // Runs both games a tenth of a second at a time until done holds (false after 20 s).
    static bool Until(Opponent opponent, Func<bool> done)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (clock.Elapsed.TotalSeconds < 20)
        {
            // done is checked before any time passes, so a condition already true returns at once.
            if (done())
                return true;
            // Both sides advance by the same simulated 0.1 s, keeping the two games roughly in
            // step while messages pass between them over the socket.
            opponent.Type("wait 0.1");
            Play.Run("wait 0.1");
            // The real 10 ms pause gives socket traffic and the child's output time to arrive.
            Thread.Sleep(10);
        }
        return false;
    }

    // This game and the opponent on a free port, both in MultiMenu.
    static Opponent StartBoth()
    {
        // The port goes into this process's environment before Play.Start so the in-process host
        // reads it, and the same number is handed to the child.
        int port = FreePort();
        Environment.SetEnvironmentVariable("GPG_RTM_PORT", port.ToString());
        Play.Start();
        Opponent opponent = new Opponent(port);
        // Both sides take the same path, Multi then Stick, to reach MultiMenu.
        opponent.Type("click Multi", "click Stick");
        Play.Run("click Multi", "click Stick");
        return opponent;
    }

    // Both sides in Room (the tests check it).
    static Opponent StartMatch(Action inMultiMenu = null)
    {
        // inMultiMenu runs after both sides reach MultiMenu and before QMatch, so a test can
        // change Save values, such as a cooldown, before Room opens.
        Opponent opponent = StartBoth();
        if (inMultiMenu != null)
            inMultiMenu();
        opponent.Type("click QMatch");
        Play.Run("click QMatch");
        // The opponent counts as in Room when its show output begins with scene Room; both sides
        // must be there at the same check.
        Until(opponent, () => Engine.ActiveScene == "Room" && opponent.Show().StartsWith("scene Room"));
        return opponent;
    }

    static Player1 Player()
    {
        // Looked up by name on each call rather than kept, so the current Player object is always
        // the one read.
        return GameObject.Find("Player").GetComponent<Player1>();
    }

    [Fact]
    public void ControlsSetTheModeAndOpenMultiMenuAndMainMenuGoesBack()
    {
        Play.Start();
        // Choosing Buttons is recorded in Save.Select.
        Play.Run("click Multi", "click Buttons", "wait 0.1");
        Assert.Equal("MultiMenu", Engine.ActiveScene);
        Assert.Equal("Buttons", Save.Select);
        Play.Run("click MainMenu", "wait 0.1");
        Assert.Equal("MainMenu", Engine.ActiveScene);
        // No object tagged CH is left in MainMenu; Receive and the later tests find the
        // ConnectionHandler by that tag.
        Assert.Null(GameObject.FindGameObjectWithTag("CH"));
        // MultiMenu's own MainMenu button returns there as well.
        Play.Run("click Multi", "click MainMenu", "wait 0.1");
        Assert.Equal("MainMenu", Engine.ActiveScene);
    }

    [Fact]
    public void SignInAndOutTurnTheMatchButtonsAndAQuickMatchWithAnInviteOpensRoomOnBoth()
    {
        using (Opponent opponent = StartBoth())
        {
            // Signing out disables both match buttons, and signing back in enables them again.
            Play.Run("click SignOut");
            Assert.False(GameObject.Find("QMatch").GetComponent<Button>().interactable);
            Assert.False(GameObject.Find("Invite").GetComponent<Button>().interactable);
            Play.Run("click SignIn");
            Assert.True(GameObject.Find("QMatch").GetComponent<Button>().interactable);
            Assert.True(GameObject.Find("Invite").GetComponent<Button>().interactable);

            // One side quick-matches while the other invites, and they still meet in one room.
            opponent.Type("click QMatch");
            Play.Run("click Invite");
            Assert.True(Until(opponent, () => Engine.ActiveScene == "Room" && opponent.Show().StartsWith("scene Room")));
            // The ConnectionHandler, tagged CH, exists in Room.
            Assert.NotNull(GameObject.FindGameObjectWithTag("CH"));
        }
    }

    [Fact]
    public void TheOpponentsShipShotsAndAbilitiesShowMirroredAndItsShotsHurtHere()
    {
        using (Opponent opponent = StartMatch())
        {
            Assert.Equal("Room", Engine.ActiveScene);
            // The opponent fires; its shots bring this ship below its starting health of 10.
            opponent.Type("click Fire");
            Assert.True(Until(opponent, () => Player().health < 10));
            // Holding right for 0.2 s moves the opponent right on its own side, which shows as a
            // move left here because x is mirrored.
            opponent.Type("key right down", "wait 0.2", "key right up", "click Shield", "click BlueBeam", "click SBullet");
            Transform other = GameObject.FindGameObjectWithTag("Player2").transform;
            Assert.True(Until(opponent, () => other.position.x < -1f
                && GameObject.Find("MShield(Clone)") != null && GameObject.Find("MBBeam(Clone)") != null && GameObject.Find("lightning(Clone)") != null));
            // The opponent stands at (x, -2.7), so its ship shows at (-x, 2.7) here.
            Assert.Equal(2.7f, other.position.y, 2);
            // The mirrored shield sits at the ship's mirrored x.
            Assert.Equal(GameObject.Find("MShield(Clone)").transform.position.x, other.position.x, 2);
            // This ship's health shows on the opponent's bar there (h).
            string health = "Health2 = " + Player().health;
            // The health is read before the wait, and the opponent's show must print that exact
            // value after Health2 = .
            Assert.True(Until(opponent, () => opponent.Show().Contains(health)));
        }
    }

    [Fact]
    public void AbilityAndUnitButtonsCoolDownAndUnitsArriveAsCopiesWithTheSendersUpgrades()
    {
        // A shield cooldown of 8 s (stored negative).
        using (Opponent opponent = StartMatch(() => Save.Instance.abilitiesTR[0] = -8))
        {
            // Pressing each button starts its cooldown at once.
            Play.Run("click Shield", "click SendKamikaze");
            Assert.False(GameObject.Find("Shield").GetComponent<Button>().interactable);
            // The stored -8 shows as 8 on the button's label.
            Assert.Equal("8", GameObject.Find("Shield").GetComponentInChildren<Text>().text);
            Assert.False(GameObject.Find("SendKamikaze").GetComponent<Button>().interactable);
            // The unit's cooldown starts at 20 on its timer label.
            Assert.Equal("20", Play.Text("SendKamikazeTimer"));
            // The unit sent from here arrives there as kamiCopy1.
            Assert.True(Until(opponent, () => opponent.Show().Contains("kamiCopy1")));

            opponent.Type("click SendShip", "click SendKamikaze", "click SendBomber");
            // The suffixes of the arriving copies count up across kinds in the order sent: Copy1,
            // kamiCopy2, BomberCopy3.
            Assert.True(Until(opponent, () => GameObject.Find("Copy1") != null && GameObject.Find("kamiCopy2") != null && GameObject.Find("BomberCopy3") != null));
            ShipCopy ship = GameObject.Find("Copy1").GetComponent<ShipCopy>();
            GameObject kami = GameObject.Find("kamiCopy2");
            BomberCopy bomber = GameObject.Find("BomberCopy3").GetComponent<BomberCopy>();
            // The sender's defaults: ship health 1 and beam 5, kamikaze health 5 and damage 10,
            // bomber health 50 and bomb 20, which are mHealth {1, 5, 50} and mDmg {5, 10, 20} as
            // checked in SaveTests.
            Assert.Equal(new[] { 1, 5, 5, 10, 50, 20 }, new[] { ship.health, ship.beamDmg,
                kami.GetComponent<KamiCopy>().health, kami.GetComponent<Dammage>().GetDammage(), bomber.health, bomber.bombdmg });
            // Their rams, beams and bombs cost this ship health or a life.
            Assert.True(Until(opponent, () => Player().health < 10 || MultiGameController.lives < 3));
        }
    }

    [Fact]
    public void TheSideWithNoLivesLosesAndSavesAndTheOtherWinsOnceAndMainMenuLeaves()
    {
        using (Opponent opponent = StartMatch())
        {
            // Lives are set to 0 here; the next frame shows the lose panel and stops time.
            MultiGameController.lives = 0;
            Play.Run("wait 0.1");
            Assert.True(GameObject.Find("LosePanel") != null);
            Assert.Equal(0f, Time.timeScale);
            // The loss reaches the opponent, which shows You Win.
            Assert.True(Until(opponent, () => opponent.Show().Contains("win: You Win")));
            // 5000 coins, saved (GameData's sixth field).
            Assert.True(Until(opponent, () => File.ReadAllText(Path.Combine(opponent.SaveDir, "Save")).Split('|')[5] == "5000"));

            // Main Menu brings time back to normal and removes the handler.
            Play.Run("click Main Menu", "wait 0.5");
            Assert.Equal("MainMenu", Engine.ActiveScene);
            Assert.Equal(1f, Time.timeScale);
            Assert.Null(GameObject.FindGameObjectWithTag("CH"));
            // The match was over there: no disconnected panel.
            opponent.Type("wait 0.5");
            Assert.DoesNotContain("DCPanel", opponent.Show());
        }
    }

    [Fact]
    public void AnOpponentLeavingDuringTheMatchShowsTheDisconnectedPanel()
    {
        using (Opponent opponent = StartMatch())
        {
            // Type waits up to 20 s for the child to exit after quit, so Ended is already true at
            // the check below.
            opponent.Type("quit");
            // The lost peer is reported here, which opens DCPanel.
            Assert.True(Until(opponent, () => GameObject.Find("DCPanel") != null));
            Assert.Equal("Opponent Disconnected", Play.Text("DC"));
            Assert.True(opponent.Ended);
            Play.Run("click Main Menu", "wait 0.5");
            Assert.Equal("MainMenu", Engine.ActiveScene);
            Assert.Equal(1f, Time.timeScale);
        }
    }

    [Fact]
    public void OneHostAloneWaitsAndSendMsgOutsideARoomDoesNothing()
    {
        // Only this side starts, on a fresh port, so QMatch finds no peer.
        int port = FreePort();
        Environment.SetEnvironmentVariable("GPG_RTM_PORT", port.ToString());
        Play.Start();
        // A handler made with new, and later the one from the scene, get SendMsg while no room is
        // connected; the test passes only if neither call throws.
        new ConnectionHandler().SendMsg("h", "5");
        // Two simulated seconds of searching still leave the scene on MultiMenu.
        Play.Run("click Multi", "click Stick", "click QMatch", "wait 2");
        Assert.Equal("MultiMenu", Engine.ActiveScene);
        Assert.False(PlayGamesPlatform.Instance.RealTime.IsRoomConnected());
        GameObject.FindGameObjectWithTag("CH").GetComponent<ConnectionHandler>().SendMsg("h", "5");
        // It waits on the port; going back stops waiting.
        Assert.Throws<SocketException>(() => new TcpListener(IPAddress.Loopback, port).Start());
        // After MainMenu the port can be bound again, which shows the listening socket was closed;
        // Stop releases it at once.
        Play.Run("click MainMenu", "wait 0.2");
        TcpListener free = new TcpListener(IPAddress.Loopback, port);
        free.Start();
        free.Stop();
    }

    // Hands messages to the kept handler as the room would, then runs a frame or so.
    static void Receive(params string[] messages)
    {
        // Uses the handler found by its CH tag, so one must exist, as it does in MultiMenu or
        // Room.
        ConnectionHandler handler = GameObject.FindGameObjectWithTag("CH").GetComponent<ConnectionHandler>();
        foreach (string message in messages)
            handler.OnRealTimeMessageReceived(true, "p2", Encoding.UTF8.GetBytes(message));
        // A fiftieth of a simulated second lets the handler act on what it received.
        Play.Run("wait 0.02");
    }

    static void OpenRoom()
    {
        Play.Start();
        // Jumps straight to Room with the scene command, skipping the match search, so messages
        // can be fed in without an opponent.
        Play.Run("click Multi", "click Stick", "scene Room");
    }

    [Fact]
    public void MessagesWaitForRoomAndPositionsAreMirrored()
    {
        Play.Start();
        Play.Run("click Multi", "click Stick");
        // Received in MultiMenu, before Room exists; the position check below shows it is applied
        // once Room opens.
        Receive("position:1.5:-2");
        Play.Run("scene Room", "wait 0.02");
        // Mirroring negates both axes: (1.5, -2) arrives as (-1.5, 2).
        Assert.Equal(new Vector3(-1.5f, 2f, 0), GameObject.FindGameObjectWithTag("Player2").transform.position);
        // Mirror takes the coordinates as strings: ("3", "-0.5") gives (-3, 0.5, 0).
        Assert.Equal(new Vector3(-3f, 0.5f, 0), ConnectionHandler.Mirror("3", "-0.5"));
        // foo is no known key; the two messages before it still apply.
        Receive("maxHealth:20", "h:7", "foo:1");
        Slider health = GameObject.FindGameObjectWithTag("Player2").GetComponentInChildren<Slider>();
        Assert.Equal(20f, health.maxValue);
        Assert.Equal(7f, health.value);
    }

    static bool Shown(string part)
    {
        // Looks only at direct children of Player2, and activeSelf ignores whether a parent is
        // active; a name not found counts as not shown.
        foreach (Transform child in GameObject.FindGameObjectWithTag("Player2").transform)
        {
            if (child.gameObject.name == part)
                return child.gameObject.activeSelf;
        }
        return false;
    }

    [Fact]
    public void PartsShowOneCannonAtATime()
    {
        OpenRoom();
        // tC and lC show tCannon and laserCannon; sC then shows sCannon and hides tCannon.
        Receive("sp:tC", "sp:lC");
        Assert.False(Shown("sCannon"));
        Assert.True(Shown("tCannon"));
        Assert.True(Shown("laserCannon"));
        Receive("sp:sC");
        Assert.False(Shown("tCannon"));
        Assert.True(Shown("sCannon"));
    }

    [Fact]
    public void AfterARespawnOnlyTheShownPartsShowAgain()
    {
        OpenRoom();
        // Zero health ends this life; after five simulated seconds the ship is back with only
        // sCannon among the four parts active.
        Player().health = 0;
        Play.Run("wait 5");
        Assert.True(Player().sCannon.activeSelf);
        Assert.False(Player().dCannon.activeSelf || Player().bullet2.activeSelf || Player().laserCannon.activeSelf);
    }

    [Fact]
    public void AShotBecomesItsMCopyTurnedAndMirrored()
    {
        OpenRoom();
        // Each shoot message carries kind, x, y, angle, speed, fireTime and damage; the flare's 7
        // becomes the copy's damage.
        Receive("shoot:flare:1:-2:30:5:0.8:7", "shoot:bullet:0:-2:0:10:0.7:3", "shoot:BBeam:0:0:0:0:0.7:9");
        GameObject mine = GameObject.Find("MMine(Clone)");
        // The angle is turned half a circle, 30 + 180 = 210, and x = 1 mirrors to -1.
        Assert.Equal(210f, mine.transform.eulerAngles.z, 1);
        Assert.Equal(-1f, mine.transform.position.x, 1);
        Assert.Equal(5f, mine.GetComponent<MultiShoot>().speed);
        Assert.Equal(0.8f, mine.GetComponent<MultiShoot>().fireTime);
        Assert.Equal(7, mine.GetComponent<Dammage>().GetDammage());
        Assert.Equal(3, GameObject.Find("MBullet(Clone)").GetComponent<Dammage>().GetDammage());
        // A BBeam sent as a shot spawns nothing; beams come through BB messages, as the next test
        // shows.
        Assert.Null(GameObject.Find("MBBeam(Clone)"));
        // None of the spawned M copies carries the Shoot component that shots fired from this side
        // use.
        Assert.DoesNotContain(Engine.Objects, obj => obj != null && obj.GetComponent<Shoot>() != null && obj.name.StartsWith("M"));
    }

    [Fact]
    public void ShieldsBeamsExplosionsAndAWinArePlayedOnce()
    {
        OpenRoom();
        // SH places the FShield copy with shield value 30, BB spawns the beam with damage 200, and
        // e:True spawns an explosion.
        Receive("SH:FShield:0:-2.7:30:10", "BB:0:-0.2:2:200", "e:True");
        Assert.Equal(30, GameObject.Find("MFShield(Clone)").GetComponent<MultiShield>().shieldP);
        Assert.Equal(200, GameObject.Find("MBBeam(Clone)").GetComponent<Dammage>().GetDammage());
        Assert.NotNull(GameObject.Find("explosion(Clone)"));
        // DS with 10 keeps the shield; DS with 0 removes it after a short wait.
        Receive("DS:FShield:10");
        Assert.NotNull(GameObject.Find("MFShield(Clone)"));
        Receive("DS:FShield:0");
        Play.Run("wait 0.1");
        Assert.Null(GameObject.Find("MFShield(Clone)"));

        long coins = Save.Instance.coins;
        // The win message arrives twice, yet 5000 coins are paid only once.
        Receive("win:True", "win:True");
        Assert.NotNull(GameObject.Find("WinPanel"));
        Assert.Equal(coins + 5000, Save.Instance.coins);
    }
}
