using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The store, as the Store scene and the levels' in-game store both have it: StorePanel (coins,
/// hearts, high score, the coin store and the buy-more-coins prompt) over the upgrade panels
/// DammagePanel, ShieldPanel, TimePanel, TimeResetPanel and SpecialPanel.
/// </summary>
public static class StorePanels
{
    /// <summary>
    /// The prices the special panel's slot buttons pass to OpenSlot2 to OpenSlot6.
    /// </summary>
    public static readonly int[] SlotPrices = { 2000, 4000, 6000, 8000, 10000 };

    /// <summary>
    /// The price the ExtraLife button passes.
    /// </summary>
    public const int HeartPrice = 1000;

    /// <summary>
    /// The store under canvas; its buttons play the click and upgrade sounds when there are sounds
    /// (the levels have none).
    /// </summary>
    public static StorePanel Panel(GameObject canvas, Sounds sounds)
    {
        StorePanel store = Build.Add<StorePanel>("StorePanel", canvas);
        Build.Text("CoinsLabel", store.gameObject, "Coins");
        store.coinText = Build.Text("Coins", store.gameObject, "0");
        Build.Text("HeartsLabel", store.gameObject, "Hearts");
        store.livesText = Build.Text("Hearts", store.gameObject, "0");
        Build.Label("hs", store.gameObject, "High Score");
        store.highScoretext = Build.Text("HighScore", store.gameObject, "0");
        SoundButton("BuyCoins", store.gameObject, sounds, store.ShowStorePanel);

        // The coin store, with the one-time purchases, closed by HideStorePanel (which saves).
        GameObject coinStore = Build.Obj("CoinStore", store.gameObject);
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
        GameObject prompt = Build.Obj("PurchasePanel", store.gameObject);
        Build.Label("coin", prompt, "Not enough coins! do you want to buy more ?");
        Build.Label("Yes", SoundButton("Yes", prompt, sounds, store.Yes).gameObject, "Yes");
        Build.Label("No", SoundButton("No", prompt, sounds, store.No).gameObject, "No");
        store.purshasePanel = prompt;
        prompt.SetActive(false);

        // Each slider's minValue is its step (the starting level), its maxValue the top level.
        DammagePanel dammage = Build.Add<DammagePanel>("DammagePanel", store.gameObject);
        Build.Label("Damage", dammage.gameObject, "Damage");
        store.dammagePanel = dammage;
        dammage.purshasePanel = prompt;
        Rows(dammage, "", "Damage", sounds, dammage.Upgrade, dammage.SetTexts,
            new float[] { 1, 5, 100, 5, 10, 200, 200, 200, 200 }, 5);
        Rows(dammage, "m", "DamageM", sounds, dammage.MUpgrade, dammage.SetTexts, new float[] { 5, 10, 20 }, 5);

        ShieldPanel shield = Build.Add<ShieldPanel>("ShieldPanel", store.gameObject);
        Build.Label("Shield&Health", shield.gameObject, "Shield&Health");
        store.shieldPanel = shield;
        shield.purshasePanel = prompt;
        Rows(shield, "", "Shield", sounds, shield.Upgrade, shield.SetTexts, new float[] { 10, 10, 10, 10 }, 5);
        Rows(shield, "m", "ShieldM", sounds, shield.MUpgrade, shield.SetTexts, new float[] { 1, 5, 50 }, 5);

        // Time levels rise by half the minimum: 10 to 30 by 5, 2 to 6 by 1.
        TimePanel time = Build.Add<TimePanel>("TimePanel", store.gameObject);
        Build.Label("Time", time.gameObject, "Time");
        store.timePanel = time;
        time.purshasePanel = prompt;
        Rows(time, "", "Time", sounds, time.Upgrade, time.SetTexts, new float[] { 10, 10, 10, 10, 10, 10, 2, 2 }, 3);

        // Cooldowns are negative and rise by -maxValue: -300 to -50 by 50; -10 to -2 by 2 and so on.
        TimeResetPanel cooldown = Build.Add<TimeResetPanel>("TimeResetPanel", store.gameObject);
        Build.Label("Cooldown", cooldown.gameObject, "Cooldown");
        store.timeResetPanel = cooldown;
        cooldown.purshasePanel = prompt;
        Rows(cooldown, "", "Cooldown", sounds, cooldown.Upgrade, cooldown.SetTexts,
            new float[] { -300, -300, -300, -300, -300, -300, -300, -300, -300, -300 }, 1f / 6);
        Rows(cooldown, "m", "CooldownM", sounds, cooldown.MUpgrade, cooldown.SetTexts, new float[] { -10, -20, -30 }, 0.2f);

        // The special panel: the one-time purchases (to the coin store), the slots 2 to 6 and
        // hearts at their prices, and the unit count upgrades of the match.
        SpecialPanel special = Build.Add<SpecialPanel>("SpecialPanel", store.gameObject);
        Build.Label("Special", special.gameObject, "Special");
        store.specialPanel = special;
        special.purchasePanel = prompt;
        special.buttons = new System.Collections.Generic.List<Button>
        {
            SoundButton("SpecialDoubleCoin", special.gameObject, sounds, store.ShowStorePanel),
            SoundButton("SpecialQuadraCoin", special.gameObject, sounds, store.ShowStorePanel),
            SoundButton("SpecialNoAds", special.gameObject, sounds, store.ShowStorePanel),
            SoundButton("OpenSlot2", special.gameObject, sounds, () => special.OpenSlot2(SlotPrices[0])),
            SoundButton("OpenSlot3", special.gameObject, sounds, () => special.OpenSlot3(SlotPrices[1])),
            SoundButton("OpenSlot4", special.gameObject, sounds, () => special.OpenSlot4(SlotPrices[2])),
            SoundButton("OpenSlot5", special.gameObject, sounds, () => special.OpenSlot5(SlotPrices[3])),
            SoundButton("OpenSlot6", special.gameObject, sounds, () => special.OpenSlot6(SlotPrices[4])),
            SoundButton("ExtraLife", special.gameObject, sounds, () => special.ExtraLife(HeartPrice))
        };
        Rows(special, "m", "Special", sounds, special.Upgrade, special.SetTexts, new float[] { 1, 1, 1 }, 5);
        return store;
    }

    /// <summary>
    /// A button that also plays the click sound.
    /// </summary>
    public static Button SoundButton(string name, GameObject parent, Sounds sounds, UnityAction click)
    {
        Button button = Build.Button(name, parent, click);
        if (sounds != null)
            button.onClick.AddListener(sounds.Click);
        return button;
    }

    /// <summary>
    /// The upgrade lines of a panel, named prefix + Slider/Level/Cost/Up + index, set as the panel's
    /// buttons, sliders, texts, costTexts and abilityCost (the match's lines: fields "m", as
    /// mbuttons). Each slider runs from its start (also the step) to start * top; each button (with
    /// the Animator the panels play) calls upgrade(index), refreshes the panel's labels (setTexts)
    /// and plays the upgrade sound.
    /// </summary>
    static void Rows(MonoBehaviour panel, string fields, string prefix, Sounds sounds, System.Action<int> upgrade,
        UnityAction setTexts, float[] starts, float top)
    {
        Button[] buttons = new Button[starts.Length];
        Slider[] sliders = new Slider[starts.Length];
        Text[] texts = new Text[starts.Length];
        Text[] costTexts = new Text[starts.Length];
        Cost[] costs = new Cost[starts.Length];
        for (int i = 0; i < starts.Length; i++)
        {
            int index = i;
            sliders[i] = Build.Add<Slider>(prefix + "Slider" + i, panel.gameObject);
            sliders[i].minValue = starts[i];
            sliders[i].maxValue = starts[i] * top;
            sliders[i].value = starts[i];
            texts[i] = Build.Text(prefix + "Level" + i, panel.gameObject, "0");
            costTexts[i] = Build.Text(prefix + "Cost" + i, panel.gameObject, "0");
            costs[i] = costTexts[i].gameObject.AddComponent<Cost>();
            buttons[i] = Build.Button(prefix + "Up" + i, panel.gameObject, () => upgrade(index));
            buttons[i].gameObject.AddComponent<Animator>();
            buttons[i].onClick.AddListener(setTexts);
            if (sounds != null)
                buttons[i].onClick.AddListener(sounds.Upgrade);
        }
        Build.Set(panel, fields + "buttons", buttons);
        Build.Set(panel, fields + "sliders", sliders);
        Build.Set(panel, fields + "texts", texts);
        Build.Set(panel, fields + "costTexts", costTexts);
        Build.Set(panel, fields + "abilityCost", costs);
    }
}
