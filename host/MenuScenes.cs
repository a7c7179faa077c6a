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
    /// <summary>
    /// The language buttons, in Languages' order (0 to 12).
    /// </summary>
    public static readonly string[] LanguageNames =
    {
        "English", "French", "Japanese", "Dutch", "Korean", "Spanish", "Italian", "Russian",
        "Portuguese", "Hindi", "Turkish", "Chinese", "Arabic"
    };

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
        GameObject langPanel = Build.Obj("LanguagePanel", canvas);
        Languages languages = langPanel.AddComponent<Languages>();
        for (int i = 0; i < LanguageNames.Length; i++)
        {
            int lang = i;
            Build.Button(LanguageNames[i], langPanel, () => languages.SetLanguage(lang));
        }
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

        StorePanel store = Build.Add<StorePanel>("StorePanel", canvas);
        Build.Text("CoinsLabel", store.gameObject, "Coins");
        store.coinText = Build.Text("Coins", store.gameObject, "0");
        Build.Text("HeartsLabel", store.gameObject, "Hearts");
        store.livesText = Build.Text("Hearts", store.gameObject, "0");
        Build.Label("hs", store.gameObject, "High Score");
        store.highScoretext = Build.Text("HighScore", store.gameObject, "0");
        Button mainMenu = SoundButton("Main Menu", store.gameObject, sounds, store.MainMenu);
        Build.Label("Main Menu", mainMenu.gameObject, "Main Menu");
        SoundButton("BuyCoins", store.gameObject, sounds, store.ShowStorePanel);
        SoundButton("FreeCoins", store.gameObject, sounds, adMob.ShowRewardedVideo);

        // The coin store, with the one-time purchases, closed by HideStorePanel (which saves).
        GameObject coinStore = Build.Obj("CoinStore", canvas);
        Build.Label("Coin Store", coinStore, "Coin Store");
        store.buttons = new Button[]
        {
            Build.Button("DoubleCoin", coinStore, null),
            Build.Button("QuadraCoin", coinStore, null),
            Build.Button("NoAds", coinStore, null)
        };
        SoundButton("CloseCoinStore", coinStore, sounds, store.HideStorePanel);
        store.storePanel = coinStore;
        coinStore.SetActive(false);

        // The buy-more-coins prompt that every panel opens when the coins are short.
        GameObject prompt = Build.Obj("PurchasePanel", canvas);
        Build.Label("coin", prompt, "Not enough coins! do you want to buy more ?");
        Build.Label("Yes", SoundButton("Yes", prompt, sounds, store.Yes).gameObject, "Yes");
        Build.Label("No", SoundButton("No", prompt, sounds, store.No).gameObject, "No");
        store.purshasePanel = prompt;
        prompt.SetActive(false);

        // Each slider's minValue is its step (the starting level), its maxValue the top level.
        DammagePanel dammage = Build.Add<DammagePanel>("DammagePanel", canvas);
        Build.Label("Damage", dammage.gameObject, "Damage");
        dammage.purshasePanel = prompt;
        Row[] rows = Rows("Damage", dammage.gameObject, sounds, dammage.Upgrade, dammage.SetTexts,
            new float[] { 1, 5, 100, 5, 10, 200, 200, 200, 200 }, 5);
        dammage.buttons = Buttons(rows);
        dammage.sliders = Sliders(rows);
        dammage.texts = Texts(rows);
        dammage.costTexts = CostTexts(rows);
        dammage.abilityCost = Costs(rows);
        rows = Rows("DamageM", dammage.gameObject, sounds, dammage.MUpgrade, dammage.SetTexts, new float[] { 5, 10, 20 }, 5);
        dammage.mbuttons = Buttons(rows);
        dammage.msliders = Sliders(rows);
        dammage.mtexts = Texts(rows);
        dammage.mcostTexts = CostTexts(rows);
        dammage.mabilityCost = Costs(rows);

        ShieldPanel shield = Build.Add<ShieldPanel>("ShieldPanel", canvas);
        Build.Label("Shield&Health", shield.gameObject, "Shield&Health");
        shield.purshasePanel = prompt;
        rows = Rows("Shield", shield.gameObject, sounds, shield.Upgrade, shield.SetTexts, new float[] { 10, 10, 10, 10 }, 5);
        shield.buttons = Buttons(rows);
        shield.sliders = Sliders(rows);
        shield.texts = Texts(rows);
        shield.costTexts = CostTexts(rows);
        shield.abilityCost = Costs(rows);
        rows = Rows("ShieldM", shield.gameObject, sounds, shield.MUpgrade, shield.SetTexts, new float[] { 1, 5, 50 }, 5);
        shield.mbuttons = Buttons(rows);
        shield.msliders = Sliders(rows);
        shield.mtexts = Texts(rows);
        shield.mcostTexts = CostTexts(rows);
        shield.mabilityCost = Costs(rows);

        // Time levels rise by half the minimum: 10 to 30 by 5, 2 to 6 by 1.
        TimePanel time = Build.Add<TimePanel>("TimePanel", canvas);
        Build.Label("Time", time.gameObject, "Time");
        time.purshasePanel = prompt;
        rows = Rows("Time", time.gameObject, sounds, time.Upgrade, time.SetTexts, new float[] { 10, 10, 10, 10, 10, 10, 2, 2 }, 3);
        time.buttons = Buttons(rows);
        time.sliders = Sliders(rows);
        time.texts = Texts(rows);
        time.costTexts = CostTexts(rows);
        time.abilityCost = Costs(rows);

        // Cooldowns are negative and rise by -maxValue: -300 to -50 by 50; -10 to -2 by 2 and so on.
        TimeResetPanel cooldown = Build.Add<TimeResetPanel>("TimeResetPanel", canvas);
        Build.Label("Cooldown", cooldown.gameObject, "Cooldown");
        cooldown.purshasePanel = prompt;
        rows = Rows("Cooldown", cooldown.gameObject, sounds, cooldown.Upgrade, cooldown.SetTexts,
            new float[] { -300, -300, -300, -300, -300, -300, -300, -300, -300, -300 }, 1f / 6);
        cooldown.buttons = Buttons(rows);
        cooldown.sliders = Sliders(rows);
        cooldown.texts = Texts(rows);
        cooldown.costTexts = CostTexts(rows);
        cooldown.abilityCost = Costs(rows);
        rows = Rows("CooldownM", cooldown.gameObject, sounds, cooldown.MUpgrade, cooldown.SetTexts, new float[] { -10, -20, -30 }, 0.2f);
        cooldown.mbuttons = Buttons(rows);
        cooldown.msliders = Sliders(rows);
        cooldown.mtexts = Texts(rows);
        cooldown.mcostTexts = CostTexts(rows);
        cooldown.mabilityCost = Costs(rows);

        // The special panel: the one-time purchases, the slots 2 to 6 and hearts at their prices,
        // and the unit count upgrades of the match.
        SpecialPanel special = Build.Add<SpecialPanel>("SpecialPanel", canvas);
        Build.Label("Special", special.gameObject, "Special");
        special.purchasePanel = prompt;
        special.buttons = new System.Collections.Generic.List<Button>
        {
            Build.Button("SpecialDoubleCoin", special.gameObject, null),
            Build.Button("SpecialQuadraCoin", special.gameObject, null),
            Build.Button("SpecialNoAds", special.gameObject, null),
            SoundButton("OpenSlot2", special.gameObject, sounds, () => special.OpenSlot2(SlotPrices[0])),
            SoundButton("OpenSlot3", special.gameObject, sounds, () => special.OpenSlot3(SlotPrices[1])),
            SoundButton("OpenSlot4", special.gameObject, sounds, () => special.OpenSlot4(SlotPrices[2])),
            SoundButton("OpenSlot5", special.gameObject, sounds, () => special.OpenSlot5(SlotPrices[3])),
            SoundButton("OpenSlot6", special.gameObject, sounds, () => special.OpenSlot6(SlotPrices[4])),
            SoundButton("ExtraLife", special.gameObject, sounds, () => special.ExtraLife(HeartPrice))
        };
        rows = Rows("Special", special.gameObject, sounds, special.Upgrade, special.SetTexts, new float[] { 1, 1, 1 }, 5);
        special.mbuttons = Buttons(rows);
        special.msliders = Sliders(rows);
        special.mtexts = Texts(rows);
        special.mcostTexts = CostTexts(rows);
        special.mabilityCost = Costs(rows);

    }

    /// <summary>
    /// The prices the special panel's slot buttons pass to OpenSlot2 to OpenSlot6.
    /// </summary>
    public static readonly int[] SlotPrices = { 2000, 4000, 6000, 8000, 10000 };

    /// <summary>
    /// The price the ExtraLife button passes.
    /// </summary>
    public const int HeartPrice = 1000;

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

    /// <summary>
    /// A button that also plays the click sound.
    /// </summary>
    static Button SoundButton(string name, GameObject parent, Sounds sounds, UnityAction click)
    {
        Button button = Build.Button(name, parent, click);
        button.onClick.AddListener(sounds.Click);
        return button;
    }

    /// <summary>
    /// One upgrade line of a store panel.
    /// </summary>
    class Row
    {
        public Slider slider;
        public Text level;
        public Text cost;
        public Button button;
    }

    /// <summary>
    /// The upgrade lines of a panel, named prefix + Slider/Level/Cost/Up + index. Each slider runs
    /// from its start (also the step) to start * top; each button (with the Animator the panels
    /// play) calls upgrade(index), refreshes the panel's labels (setTexts) and plays the upgrade
    /// sound.
    /// </summary>
    static Row[] Rows(string prefix, GameObject panel, Sounds sounds, System.Action<int> upgrade, UnityAction setTexts,
        float[] starts, float top)
    {
        Row[] rows = new Row[starts.Length];
        for (int i = 0; i < starts.Length; i++)
        {
            int index = i;
            Row row = new Row();
            row.slider = Build.Add<Slider>(prefix + "Slider" + i, panel);
            row.slider.minValue = starts[i];
            row.slider.maxValue = starts[i] * top;
            row.slider.value = starts[i];
            row.level = Build.Text(prefix + "Level" + i, panel, "0");
            row.cost = Build.Text(prefix + "Cost" + i, panel, "0");
            row.cost.gameObject.AddComponent<Cost>();
            row.button = Build.Button(prefix + "Up" + i, panel, () => upgrade(index));
            row.button.gameObject.AddComponent<Animator>();
            row.button.onClick.AddListener(setTexts);
            row.button.onClick.AddListener(sounds.Upgrade);
            rows[i] = row;
        }
        return rows;
    }

    static Button[] Buttons(Row[] rows)
    {
        return System.Array.ConvertAll(rows, row => row.button);
    }

    static Slider[] Sliders(Row[] rows)
    {
        return System.Array.ConvertAll(rows, row => row.slider);
    }

    static Text[] Texts(Row[] rows)
    {
        return System.Array.ConvertAll(rows, row => row.level);
    }

    static Text[] CostTexts(Row[] rows)
    {
        return System.Array.ConvertAll(rows, row => row.cost);
    }

    static Cost[] Costs(Row[] rows)
    {
        return System.Array.ConvertAll(rows, row => row.cost.GetComponent<Cost>());
    }
}
