/*
 * Drives the Store and MainMenu scenes through the Play host and checks coins, levels, prices,
 * slots and hearts both on screen and in Save.Instance. OpenStore starts a save, sets the coins
 * and enters the store from the menu. Level, Price and Saved read one upgrade line three ways: its
 * slider, its Cost component and the save arrays behind it. Tests that restart with
 * Play.Start(dir) on the same folder check what was written to disk, and Logged captures
 * Console.Error so the ad calls can be checked as text.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The Store scene's upgrades, prompt, slots, hearts, saving, ads and sounds, then the
/// price and level rules, played through the host's commands.
/// </summary>
public class StoreTests
{
    /// <summary>
    /// Starts on MainMenu (a folder of its own unless one is given), gives the player coins and
    /// opens the store from the menu. Returns the save folder.
    /// </summary>
    static string OpenStore(long coins, string dir = null)
    {
        dir = Play.Start(dir);
        Save.Instance.coins = coins;
        Play.Run("click Store", "wait 0.5");
        Assert.Equal("Store", Engine.ActiveScene);
        return dir;
    }

    static float Level(string panel, int i)
    {
        return GameObject.Find(panel + "Slider" + i).GetComponent<Slider>().value;
    }

    static int Price(string panel, int i)
    {
        return GameObject.Find(panel + "Cost" + i).GetComponent<Cost>().GetCost();
    }

    /// <summary>
    /// The saved level and price behind a panel's line.
    /// </summary>
    static int[] Saved(string panel, int i)
    {
        Save s = Save.Instance;
        switch (panel)
        {
            case "Damage": return new[] { s.abilitiesDammage[i], s.dCost[i] };
            case "DamageM": return new[] { s.mDmg[i], s.mDmgC[i] };
            case "Shield": return new[] { i < 2 ? s.shieldPower[i] : i == 2 ? s.repair : s.health, s.shCost[i] };
            case "ShieldM": return new[] { s.mHealth[i], s.mHealthC[i] };
            case "Time": return new[] { s.abilitiesT[i], s.tCost[i] };
            case "Cooldown": return new[] { s.abilitiesTR[i], s.cdCost[i] };
            case "CooldownM": return new[] { s.mCD[i], s.mCDC[i] };
            default: return new[] { s.mSpawn[i], s.mSpawnC[i] };
        }
    }

    /// <summary>
    /// Runs the commands and returns what the game logged meanwhile (the ads stand-ins log there).
    /// </summary>
    static string Logged(params string[] commands)
    {
        TextWriter error = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        try
        {
            Play.Run(commands);
        }
        finally
        {
            // Console.Error is restored in finally so a failing command does not leave later
            // output captured.
            Console.SetError(error);
        }
        return log.ToString();
    }

    /// <summary>
    /// Each row names a panel, a line index, the level before and after one click and the first
    /// price. The next price adds half the old one with integer division, so 100 becomes 150, 700
    /// becomes 1050 and 10000 becomes 15000. Cooldown levels are negative, here rising by 50 and
    /// CooldownM by 2.
    /// </summary>
    [Theory]
    [InlineData("Damage", 0, 1, 2, 100)]
    [InlineData("DamageM", 1, 10, 20, 2000)]
    [InlineData("Shield", 3, 10, 20, 200)]
    [InlineData("ShieldM", 2, 50, 100, 3000)]
    [InlineData("Time", 6, 2, 3, 700)]
    [InlineData("Cooldown", 2, -300, -250, 100)]
    [InlineData("CooldownM", 0, -10, -8, 1000)]
    [InlineData("Special", 0, 1, 2, 10000)]
    public void AnUpgradeRaisesTheLevelAStepAndThePriceByHalf(string panel, int i, int before, int after, int price)
    {
        OpenStore(100000);
        Assert.Equal(before, Level(panel, i));
        Assert.Equal(price.ToString(), Play.Text(panel + "Cost" + i));
        Play.Run("click " + panel + "Up" + i, "wait 0.2");
        Assert.Equal(after, Level(panel, i));
        Assert.Equal(100000 - price, Save.Instance.coins);
        Assert.Equal(price + price / 2, Price(panel, i));
        // The level label shows the absolute value, so a Cooldown level of -250 reads "250".
        Assert.Equal(Math.Abs(after).ToString(), Play.Text(panel + "Level" + i));
        Assert.Equal((price + price / 2).ToString(), Play.Text(panel + "Cost" + i));
        Assert.Equal(new[] { after, price + price / 2 }, Saved(panel, i));
        Assert.Equal((100000 - price).ToString(), Play.Text("Coins"));
    }

    [Fact]
    public void WithTooFewCoinsThePromptShowsAndYesOpensTheCoinStoreNoClosesIt()
    {
        OpenStore(50);
        Assert.Null(GameObject.Find("PurchasePanel"));
        // 50 coins are below the first Damage price of 100, so the click only opens the prompt and
        // changes nothing.
        Play.Run("click DamageUp0");
        Assert.NotNull(GameObject.Find("PurchasePanel"));
        Assert.Equal(50, Save.Instance.coins);
        Assert.Equal(1, Level("Damage", 0));
        Assert.Equal(100, Price("Damage", 0));
        Assert.Equal(new[] { 1, 100 }, Saved("Damage", 0));
        Play.Run("click Yes");
        Assert.Null(GameObject.Find("PurchasePanel"));
        Assert.NotNull(GameObject.Find("CoinStore"));

        // 50 coins cannot buy a slot either; the slot stays locked and No then closes the prompt.
        Play.Run("click OpenSlot2");
        Assert.False(Save.Instance.slots[1]);
        Play.Run("click No");
        Assert.Null(GameObject.Find("PurchasePanel"));
    }

    [Fact]
    public void TheSpecialPanelOpensSlotsForTheirPricesAndSellsHearts()
    {
        OpenStore(40000);
        long coins = 40000;
        for (int slot = 2; slot <= 6; slot++)
        {
            // Slot n costs SlotPrices[n - 2] and unlocks slots[n - 1], so OpenSlot2 takes the
            // first price and sets slots[1]; a bought slot's button is removed.
            Play.Run("click OpenSlot" + slot);
            coins -= StorePanels.SlotPrices[slot - 2];
            Assert.True(Save.Instance.slots[slot - 1]);
            Assert.Equal(coins, Save.Instance.coins);
            Assert.Null(GameObject.Find("OpenSlot" + slot));
        }
        int hearts = Save.Instance.hearts;
        Play.Run("click ExtraLife", "click ExtraLife");
        Assert.Equal(hearts + 2, Save.Instance.hearts);
        Assert.Equal(coins - 2 * StorePanels.HeartPrice, Save.Instance.coins);
        Assert.Equal((hearts + 2).ToString(), Play.Text("Hearts"));
    }

    [Fact]
    public void LeavingByMainMenuOrClosingTheCoinStoreSaves()
    {
        string dir = OpenStore(5000);
        // Main Menu saves on the way out: 5000 less 100 for the upgrade and 2000 for Slot2 leaves
        // 2900, and the Damage line is saved at level 2 with price 150.
        Play.Run("click DamageUp0", "click OpenSlot2", "click Main Menu", "wait 0.5");
        Assert.Equal("MainMenu", Engine.ActiveScene);
        Play.Start(dir);
        Assert.Equal(2900, Save.Instance.coins);
        Assert.Equal(new[] { 2, 150 }, Saved("Damage", 0));
        Assert.True(Save.Instance.slots[1]);

        // OpenStore sets the reloaded save's coins to 3000 again; closing the coin store saves,
        // and 2000 left with one heart means this sequence cost 1000 in all.
        OpenStore(3000, dir);
        Play.Run("click ExtraLife", "click BuyCoins", "click CloseCoinStore", "wait 0.5");
        Play.Start(dir);
        Assert.Equal(2000, Save.Instance.coins);
        Assert.Equal(1, Save.Instance.hearts);
    }

    [Fact]
    public void TheStoreShowsItsBannersAndTheUnityAdsVideo()
    {
        Play.Start();
        string log = Logged("click Store", "wait 0.5");
        Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID 450x30 shown at Bottom", log);
        Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID 80x250 shown at BottomRight", log);
        Assert.Contains("Unity Ads: video watched to the end", log);
    }

    [Fact]
    public void TheRewardedVideoGives500CoinsOnceAndOnlyWhenWatchedToTheEnd()
    {
        OpenStore(0);
        // The store opened again: the first one's ads are gone with it.
        Play.Run("click Main Menu", "wait 0.5", "click Store", "wait 0.5");
        long coins = Save.Instance.coins;
        // Exactly 500 is added, so the first store's handler no longer pays out.
        Play.Run("click FreeCoins", "wait 0.2");
        Assert.Equal(coins + 500, Save.Instance.coins);
        // A video closed before its end raises only the close.
        GameObject.Find("AdMob").GetComponent<AdMob>().HandleRewardBasedVideoClosed(null, EventArgs.Empty);
        Assert.Equal(coins + 500, Save.Instance.coins);
    }

    [Fact]
    public void WithAdsRemovedTheStoreShowsNoAdsAndDisablesTheNoAdsButtons()
    {
        Play.Start();
        // Setting ads before the store opens means no banner or Unity Ads line is logged.
        Save.Instance.ads = true;
        string log = Logged("click Store", "wait 0.5");
        Assert.DoesNotContain("banner", log);
        Assert.DoesNotContain("Unity Ads", log);
        Play.Run("click BuyCoins");
        // In the coin store NoAds is disabled while DoubleCoin stays usable, and the Special
        // panel's SpecialNoAds button is gone.
        Assert.False(GameObject.Find("NoAds").GetComponent<Button>().interactable);
        Assert.True(GameObject.Find("DoubleCoin").GetComponent<Button>().interactable);
        Assert.Null(GameObject.Find("SpecialNoAds"));
    }

    [Fact]
    public void TheMainMenuShowsItsBannersAndInterstitialOnceTheSaveHasLoaded()
    {
        Play.Start();
        string log = Logged("scene MainMenu", "wait 1");
        // The ads are expected only once Save.Instance.loaded is true, which the one-second wait
        // allows for.
        Assert.True(Save.Instance.loaded);
        Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID 400x30 shown at Bottom", log);
        Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID 60x250 shown at BottomLeft", log);
        Assert.Contains("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown", log);
    }

    [Fact]
    public void TheClickAndUpgradeSoundsPlayAndMusicOffSilencesThem()
    {
        OpenStore(1000);
        AudioSource sounds = GameObject.Find("Sounds").GetComponent<AudioSource>();
        Assert.False(sounds.isPlaying);
        Play.Run("click DamageUp0");
        Assert.True(sounds.isPlaying);
        Assert.Equal(1f, sounds.volume);

        // The second half starts a fresh save with musicOff set before entering the store; the
        // sound still plays, but at volume 0.
        Play.Start();
        Save.Instance.musicOff = true;
        Play.Run("click Store", "wait 0.5");
        sounds = GameObject.Find("Sounds").GetComponent<AudioSource>();
        Play.Run("click BuyCoins");
        Assert.True(sounds.isPlaying);
        Assert.Equal(0f, sounds.volume);
    }

    [Fact]
    public void PricesRiseByHalfRoundedDownAndTheTopLevelDisablesTheButton()
    {
        OpenStore(1000);
        // Prices go 100, 150, 225, then 337, since 225 + 225 / 2 = 225 + 112 with integer
        // division; after the fourth click 812 is spent, leaving 188, and the saved next price is
        // 337 + 168 = 505.
        Play.Run("click DamageUp0", "click DamageUp0", "click DamageUp0", "wait 0.2");
        Assert.Equal(4, Level("Damage", 0));
        Assert.Equal(337, Price("Damage", 0));
        Assert.Equal(1000 - 100 - 150 - 225, Save.Instance.coins);
        Play.Run("click DamageUp0", "wait 0.2");
        Assert.Equal(5, Level("Damage", 0));
        Assert.Equal(1000 - 812, Save.Instance.coins);
        Assert.Equal(new[] { 5, 505 }, Saved("Damage", 0));
        // Level 5 is this line's top: the button is disabled, the cost label shows -1, a further
        // click returns an error and the coins stay at 188.
        Assert.False(GameObject.Find("DamageUp0").GetComponent<Button>().interactable);
        Assert.Equal("-1", Play.Text("DamageCost0"));
        Assert.StartsWith("error", Play.Run("click DamageUp0"));
        Assert.Equal(188, Save.Instance.coins);
    }

    [Fact]
    public void TimeRisesByHalfItsMinimumAndCooldownsCountDownToTheTop()
    {
        OpenStore(100000);
        Play.Run("click TimeUp0", "click TimeUp0", "click TimeUp0", "click TimeUp0", "wait 0.2");
        Assert.Equal(30, Level("Time", 0));
        Assert.False(GameObject.Find("TimeUp0").GetComponent<Button>().interactable);
        for (int k = 0; k < 5; k++)
            Play.Run("click CooldownUp2");
        Play.Run("wait 0.2");
        Assert.Equal(-50, Save.Instance.abilitiesTR[2]);
        Assert.Equal("50", Play.Text("CooldownLevel2"));
        Assert.False(GameObject.Find("CooldownUp2").GetComponent<Button>().interactable);
    }

    [Fact]
    public void APlayerWhoIsNotSignedInIsSentBackToTheMenu()
    {
        Play.Start(signedOut: true);
        Play.Run("scene Store", "wait 0.2");
        Assert.Equal("MainMenu", Engine.ActiveScene);
    }
}
