using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The menu scenes: MainMenu (menu buttons, languages, the sign-in popup, the loading button, the
/// story panel, ads and the Save object), Store (the upgrade panels, the coin store and its prompt,
/// sounds and ads) and Test (the cloud-save test screen). ControllerSelect is SelectScenes'.
/// </summary>
public static class MenuScenes
{
    public static void MainMenu()
    {
        SaveObject.Build();
        GameObject canvas = Build.Obj("Canvas");
        MainMenu mainMenu = Build.Add<MainMenu>("MainMenu");

        MenuButton("Play", canvas, mainMenu.Paly, "Play");
        MenuButton("Multi", canvas, mainMenu.Multi, "Multiplayer");
        MenuButton("Store", canvas, mainMenu.Store, "Store");
        MenuButton("Quit", canvas, mainMenu.Quit, "Quit");

        // The language panel: one button a language, each saving its index, and a close button.
        Build.Button("Language", canvas, mainMenu.ShowLanguage);
        GameObject langPanel = Build.LanguagePanel("LanguagePanel", canvas);
        Build.Button("CloseLanguage", langPanel, mainMenu.HideLanguage);
        mainMenu.langPanel = langPanel;
        langPanel.SetActive(false);

        // The "Log In First !" popup, which its Animator shows (PopUp 1) and hides (PopUp 2).
        GameObject popUp = Build.Obj("PopUp", canvas);
        popUp.AddComponent<Animator>();
        mainMenu.panel = popUp;
        mainMenu.error = Build.Text("Error", popUp);

        // The story panel, with the way to the store and its close button.
        GameObject storyPanel = Build.Obj("StoryPanel", canvas);
        StoreButton storeButton = storyPanel.AddComponent<StoreButton>();
        storeButton.panel = storyPanel;
        Build.Label("Story", storyPanel, "");
        Build.Button("GoToStore", storyPanel, storeButton.GoToStore);
        Build.Button("CloseStory", storyPanel, storeButton.ClosePanel);

        // The exit panel.
        Wrong wrong = Build.Add<Wrong>("Wrong", canvas);
        Build.Button("Exit", wrong.gameObject, wrong.Exit);

        // The loading animation and its button.
        LoadingButton loading = Build.Add<LoadingButton>("LoadingButton", canvas);
        loading.gameObject.AddComponent<Image>();
        loading.gameObject.AddComponent<Button>().onClick.AddListener(loading.Click);
        loading.anim = Build.Add<Animator>("Loading", canvas);
        loading.anim2 = Build.Add<Animator>("Loading2", canvas);

        Build.Add<AdMob>("AdMob");
    }

    public static void ControllerSelect()
    {
        SelectScenes.ControllerSelect();
    }

    public static void Store()
    {
        GameObject canvas = Build.Obj("Canvas");
        Sounds sounds = Build.Add<Sounds>("Sounds");
        sounds.gameObject.AddComponent<AudioSource>();
        sounds.clickSound = new AudioClip();
        sounds.upSound = new AudioClip();
        AdMob adMob = Build.Add<AdMob>("AdMob");

        StorePanel store = StorePanels.Panel(canvas, sounds);
        Button mainMenu = StorePanels.SoundButton("Main Menu", store.gameObject, sounds, store.MainMenu);
        Build.Label("Main Menu", mainMenu.gameObject, "Main Menu");
        StorePanels.SoundButton("FreeCoins", store.gameObject, sounds, adMob.ShowRewardedVideo);
    }

    public static void Test()
    {
        GameObject canvas = Build.Obj("Canvas");
        Test test = Build.Add<Test>("Test", canvas);
        test.text = Build.Text("Text", canvas);
        test.text1 = Build.Text("Text1", canvas);
        test.error = Build.Text("Error", canvas);

        // The values set in the Inspector, written and read back by the screen.
        test.isStartedFirstTime = true;
        test.hearts = 3;
        test.coins = 1500;
        test.highScore = 20000;
        test.health = 20;
        test.repair = 10;
        test.abilities[0] = true;
        test.slots[0] = true;
        test.slotAbility[0] = 1;
        for (int i = 0; i < 10; i++)
        {
            test.abilitiesTR[i] = -300;
            test.abilitiesT[i] = 10.5f;
            test.abilitiesDammage[i] = 5;
        }
        test.shieldPower[0] = 10;
        test.shieldPower[1] = 10;

        Build.Button("SaveFile", canvas, test.SaveFile);
        Build.Button("LoadFile", canvas, test.LoadFile);
        Build.Button("Save", canvas, () => test.OpenSave(true));
        Build.Button("Load", canvas, () => test.OpenSave(false));
        MainMenuButton back = Build.Add<MainMenuButton>("Back", canvas);
        back.gameObject.AddComponent<Image>();
        back.gameObject.AddComponent<Button>().onClick.AddListener(back.GoToMenu);
    }

    /// <summary>
    /// A main menu button: Languages on the button, its label (ArabicText + Text) on the first child.
    /// </summary>
    static void MenuButton(string name, GameObject parent, UnityAction click, string text)
    {
        Button button = Build.Button(name, parent, click);
        button.gameObject.AddComponent<Languages>();
        Text label = Build.Text("Text", button.gameObject, text);
        label.gameObject.AddComponent<ArabicText>();
    }
}
