/*
 * Checks the main menu and the screens near it by typing click, wait, scene and show commands into
 * the in-process host through Play, then reading the scene, labels, Save fields and files. Each
 * test begins with Play.Start, which resets the engine and gives it a new save folder unless a
 * folder is passed back in. Passing back the folder from a first start is how the language test
 * restarts on the same save.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The host's show and quit, the main menu, languages, the small buttons, the loading button and
/// the cloud-save test screen, played through the host's commands.
/// </summary>
public class MenuTests
{
    /// <summary>
    /// A menu button's label, on its first child.
    /// </summary>
    static string Label(string button)
    {
        // Reads the Text on child 0, not an object named after the button.
        return GameObject.Find(button).transform.GetChild(0).GetComponent<Text>().text;
    }

    [Fact]
    public void ShowListsTheMenuButtonsAndQuitEnds()
    {
        Play.Start();
        // show prints the scene first, then each object on a line of its own indented by two
        // spaces, which the Contains checks rely on.
        string shown = Play.Run("show");
        Assert.StartsWith("scene MainMenu", shown);
        foreach (string button in new[] { "Play", "Multi", "Store", "Quit", "Language" })
            Assert.Contains("\n  " + button + "\n", shown);
        Assert.Contains("Text: Multiplayer", shown);
        // Host.Ended stays false until quit.
        Assert.False(Host.Ended);
        Play.Run("quit");
        Assert.True(Host.Ended);
    }

    [Theory]
    [InlineData("Play", "ControllerSelect")]
    [InlineData("Multi", "ControllerSelectMultiPlayer")]
    [InlineData("Store", "Store")]
    public void MenuButtonsOpenTheirScenesWhenSignedIn(string button, string scene)
    {
        Play.Start();
        Play.Run("click " + button, "wait 0.1");
        Assert.Equal(scene, Engine.ActiveScene);
    }

    [Theory]
    [InlineData("Play")]
    [InlineData("Multi")]
    [InlineData("Store")]
    public void SignedOutTheMenuButtonsShowThePopUpFor2Seconds(string button)
    {
        // Signed out, these buttons stay on MainMenu and show the pop-up instead.
        string dir = Play.Start(signedOut: true);
        Play.Run("click " + button);
        Assert.Equal("MainMenu", Engine.ActiveScene);
        Assert.Equal("Log In First !", Play.Text("Error"));
        Animator popUp = GameObject.Find("PopUp").GetComponent<Animator>();
        // The PopUp integer is 1 while shown and turns to 2 between 1.9 s and 2.1 s.
        Assert.Equal(1, popUp.GetInteger("PopUp"));
        Play.Run("wait 1.9");
        Assert.Equal(1, popUp.GetInteger("PopUp"));
        Play.Run("wait 0.2");
        Assert.Equal(2, popUp.GetInteger("PopUp"));
        // Nothing is written to the save folder while signed out.
        Assert.Empty(Directory.GetFiles(dir));
    }

    [Theory]
    [InlineData("Quit")]
    [InlineData("Exit")]
    public void QuitAndWrongExitEndTheProgram(string button)
    {
        Play.Start();
        // Both Quit and Exit end the host.
        Play.Run("click " + button);
        Assert.True(Host.Ended);
    }

    [Fact]
    public void TheLanguageButtonShowsThePanelAndCloseHidesIt()
    {
        Play.Start();
        Assert.Null(GameObject.Find("LanguagePanel"));
        Play.Run("click Language");
        Assert.NotNull(GameObject.Find("LanguagePanel"));
        Play.Run("click CloseLanguage");
        Assert.Null(GameObject.Find("LanguagePanel"));
    }

    [Fact]
    public void FrenchIsSavedAndLabelsTheMenuAndTheStoreAfterARestart()
    {
        string dir = Play.Start();
        // French is language 1 in Save, and the labels change without a restart.
        Play.Run("click Language", "click French", "wait 0.5");
        Assert.Equal("MainMenu", Engine.ActiveScene);
        Assert.Equal(1, Save.Instance.language);
        Assert.Equal("Jouer", Label("Play"));
        Assert.Equal("Multijoueur", Label("Multi"));
        Assert.Equal("Boutique", Label("Store"));
        Assert.Equal("Sortie", Label("Quit"));

        // Restarting on the same folder reads the saved language back.
        Play.Start(dir);
        Assert.Equal("Jouer", Label("Play"));
        Play.Run("click Store", "wait 0.5");
        Assert.Equal("Dommage", Play.Text("Damage"));
        Assert.Equal("Bouclier&Santé", Play.Text("Shield&Health"));
        Assert.Equal("Meilleur score", Play.Text("hs"));
        Assert.Equal("Menu principal", Label("Main Menu"));
        // DamageUp0 opens a confirmation whose Yes button is labelled in French too.
        Play.Run("click DamageUp0");
        Assert.Equal("Oui", Label("Yes"));
    }

    [Fact]
    public void ArabicGoesThroughArabicTextAndEnglishComesBack()
    {
        Play.Start();
        Play.Run("click Language", "click Arabic", "wait 0.5");
        Assert.Equal(12, Save.Instance.language);
        // "لعب" in its joined presentation forms, right to left.
        Assert.Equal("\uFE90\uFECC\uFEDF", Label("Play"));
        Play.Run("click Language", "click English", "wait 0.5");
        Assert.Equal("Play", Label("Play"));
        Assert.StartsWith("You are in a mission", Play.Text("Story"));
    }

    [Fact]
    public void TheSmallButtonsCloseTheStoryGoToTheStoreAndBackToTheMenu()
    {
        Play.Start();
        // GoToStore opens Store; a second Play.Start resets everything before the next check.
        Play.Run("click GoToStore", "wait 0.1");
        Assert.Equal("Store", Engine.ActiveScene);

        Play.Start();
        Play.Run("click CloseStory");
        Assert.Null(GameObject.Find("StoryPanel"));
        // Back on the Test scene returns to MainMenu.
        Play.Run("scene Test", "click Back", "wait 0.1");
        Assert.Equal("MainMenu", Engine.ActiveScene);
    }

    [Fact]
    public void TheLoadingButtonSpeedsUpTo5LocksAndSlowsBack()
    {
        Play.Start();
        LoadingButton loading = GameObject.Find("LoadingButton").GetComponent<LoadingButton>();
        Button button = loading.GetComponent<Button>();
        // The first click sets speed 1.5; seven more reach the cap of 5 on both animators and
        // disable the button.
        Play.Run("click LoadingButton");
        Assert.Equal(1.5f, loading.anim.speed);
        for (int i = 0; i < 7; i++)
            Play.Run("click LoadingButton");
        Assert.Equal(5f, loading.anim.speed);
        Assert.Equal(5f, loading.anim2.speed);
        Assert.False(button.interactable);
        // A click on the disabled button is answered with an error.
        Assert.StartsWith("error", Play.Run("click LoadingButton"));
        // At 4.8 s the speed is still 5; by 8.8 s both animators are back to 1 and the button
        // works again.
        Play.Run("wait 4.8");
        Assert.Equal(5f, loading.anim.speed);
        Play.Run("wait 4");
        Assert.Equal(1f, loading.anim.speed);
        Assert.Equal(1f, loading.anim2.speed);
        Assert.True(button.interactable);
    }

    [Fact]
    public void TheTestScreenRoundTripsItsFieldsLocallyAndThroughTheSavedGame()
    {
        string dir = Play.Start();
        Play.Run("scene Test", "wait 0.5");
        // The Test scene reports authenticate first.
        Assert.Equal("authenticate", Play.Text("Error"));
        Test test = GameObject.Find("Test").GetComponent<Test>();
        // Nothing saved yet: the load has nothing to read and the fields stay.
        Assert.Null(Play.Run("click Load"));
        Assert.Equal(1500, test.coins);
        // SaveFile then LoadFile round-trips the fields locally, so Text and Text1 hold the same
        // line.
        Play.Run("click SaveFile", "click LoadFile");
        string saved = Play.Text("Text");
        Assert.StartsWith("True|False|False|False|3|1500|20000|True|", saved);
        Assert.Equal(saved, Play.Text("Text1"));

        Play.Run("click Save", "wait 0.5");
        Assert.Equal("update Success", Play.Text("Error"));
        // Save writes exactly that shown line to the file named Save.
        Assert.Equal(saved, File.ReadAllText(Path.Combine(dir, "Save")));
        test.coins = 7;
        Play.Run("click SaveFile", "click LoadFile");
        Assert.Contains("|7|", Play.Text("Text1"));
        // Load reads the saved game back over the local change, so coins return to 1500.
        Play.Run("click Load", "wait 0.5");
        Assert.Equal("save Read Success", Play.Text("Error"));
        Assert.Equal(saved, Play.Text("Text1"));
        Assert.Equal(1500, test.coins);
    }
}
