using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The levels' in-game store, as the Store scene has it: StorePanel (coins, hearts, high score,
/// the coin store and the buy-more-coins prompt) over the upgrade panels DammagePanel, ShieldPanel,
/// TimePanel, TimeResetPanel and SpecialPanel.
/// </summary>
public static class LevelStore
{
    /// <summary>
    /// The upgrade rows of a panel: for each, a button (Cost, Animator for its idle state), a
    /// slider whose minValue is the step, a level label and a price label.
    /// </summary>
    class Rows
    {
        public Button[] buttons;
        public Slider[] sliders;
        public Text[] texts;
        public Text[] costTexts;
        public Cost[] costs;

        public Rows(GameObject panel, string prefix, float[] min, float[] max, UnityAction<int> upgrade)
        {
            int count = min.Length;
            buttons = new Button[count];
            sliders = new Slider[count];
            texts = new Text[count];
            costTexts = new Text[count];
            costs = new Cost[count];
            for (int i = 0; i < count; i++)
            {
                int row = i;
                buttons[i] = Build.Button(prefix + i, panel, () => upgrade(row));
                buttons[i].gameObject.AddComponent<Animator>();
                costs[i] = buttons[i].gameObject.AddComponent<Cost>();
                sliders[i] = Build.Add<Slider>(prefix + i + " Slider", panel);
                sliders[i].minValue = min[i];
                sliders[i].maxValue = max[i];
                sliders[i].value = min[i];
                texts[i] = Build.Text(prefix + i + " Level", panel);
                costTexts[i] = Build.Text(prefix + i + " Cost", panel);
            }
        }
    }

    static float[] Fill(int count, float value)
    {
        float[] values = new float[count];
        for (int i = 0; i < count; i++)
            values[i] = value;
        return values;
    }

    /// <summary>
    /// The store under canvas, hidden until GamePlayController.StoreOn shows it.
    /// </summary>
    public static GameObject Panel(GameObject canvas)
    {
        GameObject store = Build.Obj("StorePanel", canvas);
        StorePanel storePanel = store.AddComponent<StorePanel>();
        storePanel.coinText = Build.Text("StoreCoins", store);
        storePanel.livesText = Build.Text("StoreHearts", store);
        Build.Label("hs", store, "High Score");
        storePanel.highScoretext = Build.Text("StoreHighScore", store);

        // The coin store: the one-time purchases, disabled once owned.
        storePanel.storePanel = Build.Obj("CoinStore", store);
        storePanel.buttons = new Button[]
        {
            Build.Button("DoubleCoin", storePanel.storePanel, null),
            Build.Button("QuadraCoin", storePanel.storePanel, null),
            Build.Button("NoAds", storePanel.storePanel, null)
        };
        Build.Button("HideCoinStore", storePanel.storePanel, storePanel.HideStorePanel);
        storePanel.storePanel.SetActive(false);
        Build.LabelButton("Coin Store", store, storePanel.ShowStorePanel, "Coin Store");

        // Not enough coins: the prompt with Yes (to the coin store) and No.
        GameObject purchase = Build.Obj("PurchasePanel", store);
        Build.Label("coin", purchase, "Not enough coins! do you want to buy more ?");
        Build.LabelButton("Yes", purchase, storePanel.Yes, "Yes");
        Build.LabelButton("No", purchase, storePanel.No, "No");
        purchase.SetActive(false);
        storePanel.purshasePanel = purchase;

        GameObject dammage = Build.Obj("DammagePanel", store);
        Build.Label("Damage", dammage, "Damage");
        DammagePanel dammagePanel = dammage.AddComponent<DammagePanel>();
        storePanel.dammagePanel = dammagePanel;
        dammagePanel.purshasePanel = purchase;
        Rows rows = new Rows(dammage, "Damage", new float[] { 1, 5, 100, 5, 10, 200, 200, 200, 200 },
            new float[] { 5, 25, 500, 25, 50, 1000, 1000, 1000, 1000 }, dammagePanel.Upgrade);
        dammagePanel.buttons = rows.buttons;
        dammagePanel.sliders = rows.sliders;
        dammagePanel.texts = rows.texts;
        dammagePanel.costTexts = rows.costTexts;
        dammagePanel.abilityCost = rows.costs;
        rows = new Rows(dammage, "DamageM", new float[] { 5, 10, 20 }, new float[] { 25, 50, 100 }, dammagePanel.MUpgrade);
        dammagePanel.mbuttons = rows.buttons;
        dammagePanel.msliders = rows.sliders;
        dammagePanel.mtexts = rows.texts;
        dammagePanel.mcostTexts = rows.costTexts;
        dammagePanel.mabilityCost = rows.costs;

        GameObject shield = Build.Obj("ShieldPanel", store);
        Build.Label("Shield&Health", shield, "Shield&Health");
        ShieldPanel shieldPanel = shield.AddComponent<ShieldPanel>();
        storePanel.shieldPanel = shieldPanel;
        shieldPanel.purshasePanel = purchase;
        rows = new Rows(shield, "Shield", Fill(4, 10), Fill(4, 50), shieldPanel.Upgrade);
        shieldPanel.buttons = rows.buttons;
        shieldPanel.sliders = rows.sliders;
        shieldPanel.texts = rows.texts;
        shieldPanel.costTexts = rows.costTexts;
        shieldPanel.abilityCost = rows.costs;
        rows = new Rows(shield, "ShieldM", new float[] { 1, 5, 50 }, new float[] { 5, 25, 250 }, shieldPanel.MUpgrade);
        shieldPanel.mbuttons = rows.buttons;
        shieldPanel.msliders = rows.sliders;
        shieldPanel.mtexts = rows.texts;
        shieldPanel.mcostTexts = rows.costTexts;
        shieldPanel.mabilityCost = rows.costs;

        // Times rise by half their minValue a step: 10 to 30 s, the last two 2 to 6 s.
        GameObject time = Build.Obj("TimePanel", store);
        Build.Label("Time", time, "Time");
        TimePanel timePanel = time.AddComponent<TimePanel>();
        storePanel.timePanel = timePanel;
        timePanel.purshasePanel = purchase;
        rows = new Rows(time, "Time", new float[] { 10, 10, 10, 10, 10, 10, 2, 2 },
            new float[] { 30, 30, 30, 30, 30, 30, 6, 6 }, timePanel.Upgrade);
        timePanel.buttons = rows.buttons;
        timePanel.sliders = rows.sliders;
        timePanel.texts = rows.texts;
        timePanel.costTexts = rows.costTexts;
        timePanel.abilityCost = rows.costs;

        // Cooldowns are negative: a step adds -maxValue, from -300 s up to -50 s.
        GameObject reset = Build.Obj("TimeResetPanel", store);
        Build.Label("Cooldown", reset, "Cooldown");
        TimeResetPanel resetPanel = reset.AddComponent<TimeResetPanel>();
        storePanel.timeResetPanel = resetPanel;
        resetPanel.purshasePanel = purchase;
        rows = new Rows(reset, "Cooldown", Fill(10, -300), Fill(10, -50), resetPanel.Upgrade);
        resetPanel.buttons = rows.buttons;
        resetPanel.sliders = rows.sliders;
        resetPanel.texts = rows.texts;
        resetPanel.costTexts = rows.costTexts;
        resetPanel.abilityCost = rows.costs;
        rows = new Rows(reset, "CooldownM", new float[] { -10, -20, -30 }, new float[] { -2, -4, -6 }, resetPanel.MUpgrade);
        resetPanel.mbuttons = rows.buttons;
        resetPanel.msliders = rows.sliders;
        resetPanel.mtexts = rows.texts;
        resetPanel.mcostTexts = rows.costTexts;
        resetPanel.mabilityCost = rows.costs;

        // Special: the one-time purchases (to the coin store), the slots, a heart, unit counts.
        GameObject special = Build.Obj("SpecialPanel", store);
        Build.Label("Special", special, "Special");
        SpecialPanel specialPanel = special.AddComponent<SpecialPanel>();
        storePanel.specialPanel = specialPanel;
        specialPanel.purchasePanel = purchase;
        specialPanel.buttons = new System.Collections.Generic.List<Button>
        {
            Build.Button("BuyDoubleCoin", special, storePanel.ShowStorePanel),
            Build.Button("BuyQuadraCoin", special, storePanel.ShowStorePanel),
            Build.Button("BuyNoAds", special, storePanel.ShowStorePanel),
            Build.Button("OpenSlot2", special, () => specialPanel.OpenSlot2(MenuScenes.SlotPrices[0])),
            Build.Button("OpenSlot3", special, () => specialPanel.OpenSlot3(MenuScenes.SlotPrices[1])),
            Build.Button("OpenSlot4", special, () => specialPanel.OpenSlot4(MenuScenes.SlotPrices[2])),
            Build.Button("OpenSlot5", special, () => specialPanel.OpenSlot5(MenuScenes.SlotPrices[3])),
            Build.Button("OpenSlot6", special, () => specialPanel.OpenSlot6(MenuScenes.SlotPrices[4]))
        };
        Build.Button("ExtraLife", special, () => specialPanel.ExtraLife(MenuScenes.HeartPrice));
        rows = new Rows(special, "Special", Fill(3, 1), Fill(3, 5), specialPanel.Upgrade);
        specialPanel.mbuttons = rows.buttons;
        specialPanel.msliders = rows.sliders;
        specialPanel.mtexts = rows.texts;
        specialPanel.mcostTexts = rows.costTexts;
        specialPanel.mabilityCost = rows.costs;

        store.SetActive(false);
        return store;
    }
}
