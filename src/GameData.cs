/*
 * Holds a player's saved progress as flags, counters and fixed-length arrays, with a getter and
 * setter for each, and turns it into one pipe-separated text line and back. GameDataToString
 * writes the scalars, then every array element in declaration order, then health, repair and
 * language. StringToGameData reads the same fields back in the same order into a new object,
 * tracking its place only by a running index. Both methods must therefore list the same fields in
 * the same order with the same counts. Array getters and setters pass references, so callers share
 * the stored arrays.
 */
using UnityEngine;

/// <summary>
/// The attribute marks the class as serializable to .NET and Unity serializers. The text save
/// format below does not depend on it.
/// </summary>
[System.Serializable]
class GameData
{
    bool isStartedFirstTime;
    bool doubleCoin;
    bool quadraCoin;
    bool ads;
    int hearts;
    long coins;
    long highScore;

    /// <summary>
    /// These array sizes fix how many entries each group adds to the save line. Changing a size
    /// changes the field count that StringToGameData expects to read.
    /// </summary>
    bool[] abilities = new bool[10];
    int[] abilitiesTR = new int[10];
    int[] abilitiesT = new int[8];
    int[] abilitiesDammage = new int[9];
    /// <summary>
    /// These cost arrays are public, so other code can reach them directly as well as through their
    /// getters and setters.
    /// </summary>
    public int[] dCost = new int[9];
    public int[] shCost = new int[4];
    public int[] tCost = new int[8];
    public int[] cdCost = new int[10];

    int[] shieldPower = new int[2];

    bool[] slots = new bool[6];
    int[] slotAbility = new int[6];

    /// <summary>
    /// Unlike the zero-filled arrays above, these start with set values, so a new GameData already
    /// holds them before any load. StringToGameData replaces them with whatever the save line
    /// contains.
    /// </summary>
    int[] mCD = new int[3] {-10, -20, -30};
    int[] mDmg = new int[3] {5, 10, 20};
    int[] mHealth = new int[3] {1, 5, 50};
    int[] mCDC = new int[3] {1000, 2000, 3000};
    int[] mDmgC = new int[3] {1000, 2000, 3000};
    int[] mHealthC = new int[3] {1000, 2000, 3000};
    public int[] mSpawn = new int[3] {1, 1, 1};
    public int[] mSpawnC = new int[3] {10000, 20000, 50000};

    /// <summary>
    /// Both start at 10 rather than 0, so a new object holds these values until a load or a setter
    /// changes them.
    /// </summary>
    int health = 10;
    int repair = 10;

    int language;

    public void SetGameStartedFirstTime(bool isGameStarted)
    {
        isStartedFirstTime = isGameStarted;
    }

    public bool GetGameStartedFirstTime()
    {
        return isStartedFirstTime;
    }

    public void SetDoubleCoin(bool doubleCoin)
    {
        this.doubleCoin = doubleCoin;
    }

    public bool GetDoubleCoin()
    {
        return doubleCoin;
    }

    public void SetQuadraCoin(bool quadraCoin)
    {
        this.quadraCoin = quadraCoin;
    }

    public bool GetQuadraCoin()
    {
        return quadraCoin;
    }

    public void SetAds(bool ads)
    {
        this.ads = ads;
    }

    public bool GetAds()
    {
        return ads;
    }

    public void SetHearts(int hearts)
    {
        this.hearts = hearts;
    }

    public int GetHearts()
    {
        return hearts;
    }

    /// <summary>
    /// This stores the caller's array itself, not a copy. Later changes the caller makes to that
    /// array show up here, and its length sets how many entries GameDataToString writes.
    /// </summary>
    public void SetAbilities(bool[] abilities)
    {
        this.abilities = abilities;
    }

    /// <summary>
    /// This returns the stored array, so writing into it changes this object's data directly.
    /// </summary>
    public bool[] GetAbilities()
    {
        return abilities;
    }

    public void SetAbilitiesTR(int[] abilitiesTR)
    {
        this.abilitiesTR = abilitiesTR;
    }

    public int[] GetAbilitiesTR()
    {
        return abilitiesTR;
    }

    public void SetAbilitiesT(int[] abilitiesT)
    {
        this.abilitiesT = abilitiesT;
    }

    public int[] GetAbilitiesT()
    {
        return abilitiesT;
    }

    public void SetAbilitiesDammage(int[] abilitiesDammage)
    {
        this.abilitiesDammage = abilitiesDammage;
    }

    public int[] GetAbilitiesDammage()
    {
        return abilitiesDammage;
    }

    public void SetDCost(int[] dCost)
    {
        this.dCost = dCost;
    }

    public int[] GetDCost()
    {
        return dCost;
    }

    public void SetSHCost(int[] shCost)
    {
        this.shCost = shCost;
    }

    public int[] GetSHCost()
    {
        return shCost;
    }

    public void SetTCost(int[] tCost)
    {
        this.tCost = tCost;
    }

    public int[] GetTCost()
    {
        return tCost;
    }

    public void SetCDCost(int[] cdCost)
    {
        this.cdCost = cdCost;
    }

    public int[] GetCDCost()
    {
        return cdCost;
    }

    public void SetHealth(int health)
    {
        this.health = health;
    }

    public int GetHealth()
    {
        return health;
    }

    public void SetRepair(int repair)
    {
        this.repair = repair;
    }

    public int GetRepair()
    {
        return repair;
    }

    public void SetShieldPower(int[] shieldPower)
    {
        this.shieldPower = shieldPower;
    }

    public int[] GetShieldPower()
    {
        return shieldPower;
    }

    public void SetSlot(bool[] slots)
    {
        this.slots = slots;
    }

    public bool[] GetSlot()
    {
        return slots;
    }

    public void SetSlotAbility(int[] slotAbility)
    {
        this.slotAbility = slotAbility;
    }

    public int[] GetSlotAbility()
    {
        return slotAbility;
    }

    public void SetCoins(long coins)
    {
        this.coins = coins;
    }

    public long GetCoins()
    {
        return coins;
    }

    public void SetHighScore(long highScore)
    {
        this.highScore = highScore;
    }

    public long GetHighScore()
    {
        return highScore;
    }

    public void SetMCD(int[] mCD)
    {
        this.mCD = mCD;
    }

    public int[] GetMCD()
    {
        return mCD;
    }

    public void SetMDmg(int[] mDmg)
    {
        this.mDmg = mDmg;
    }

    public int[] GetMDmg()
    {
        return mDmg;
    }

    public void SetMHealth(int[] mHealth)
    {
        this.mHealth = mHealth;
    }

    public int[] GetMHealth()
    {
        return mHealth;
    }

    public void SetLanguage(int language)
    {
        this.language = language;
    }

    public int GetLanguage()
    {
        return language;
    }

    public void SetMCDC(int[] mCDC)
    {
        this.mCDC = mCDC;
    }

    public int[] GetMCDC()
    {
        return mCDC;
    }

    public void SetMDmgC(int[] mDmgC)
    {
        this.mDmgC = mDmgC;
    }

    public int[] GetMDmgC()
    {
        return mDmgC;
    }

    public void SetMHealthC(int[] mHealthC)
    {
        this.mHealthC = mHealthC;
    }

    public int[] GetMHealthC()
    {
        return mHealthC;
    }

    public void SetMSpawn(int[] mSpawn)
    {
        this.mSpawn = mSpawn;
    }

    public int[] GetMSpawn()
    {
        return mSpawn;
    }

    public void SetMSpawnC(int[] mSpawnC)
    {
        this.mSpawnC = mSpawnC;
    }

    public int[] GetMSpawnC()
    {
        return mSpawnC;
    }

    /// <summary>
    /// The output has the fields in a fixed order, joined by '|' with no separator after the last
    /// one. With the default array sizes that is 7 leading scalars, 82 entries from the first
    /// eleven arrays, 24 from the eight three-element arrays and 3 closing scalars: 116 fields. A
    /// new object gives "False|False|False|False|0|0|0|False|...".
    /// </summary>
    public string GameDataToString()
    {
        // It starts as null, but C# string concatenation treats null as empty, so the first append
        // yields just "False|" or "True|".
        string result = null;
        // Adding a char to a string gives a string, so each field ends with a single '|'.
        // bool.ToString writes "True" or "False", which Convert.ToBoolean reads back.
        result += isStartedFirstTime.ToString() + '|';
        result += doubleCoin.ToString() + '|'; 
        result += quadraCoin.ToString() + '|';
        result += ads.ToString() + '|';
        result += hearts.ToString() + '|';
        result += coins.ToString() + '|';
        result += highScore.ToString() + '|';
        // Each loop writes every element of its array in index order. The reader must use loops of
        // the same lengths, in the same order, to stay aligned.
        for(int i = 0; i < abilities.Length; i++)
        {
            result += abilities[i].ToString() + '|';
        }
        for(int i = 0; i < abilitiesTR.Length; i++)
        {
            result += abilitiesTR[i].ToString() + '|';
        }
        for(int i = 0; i < abilitiesT.Length; i++)
        {
            result += abilitiesT[i].ToString() + '|';
        }
        for(int i = 0; i < abilitiesDammage.Length; i++)
        {
            result += abilitiesDammage[i].ToString() + '|';
        }
        for(int i = 0; i < dCost.Length; i++)
        {
            result += dCost[i].ToString() + '|';
        }
        for(int i = 0; i < shCost.Length; i++)
        {
            result += shCost[i].ToString() + '|';
        }
        for(int i = 0; i < tCost.Length; i++)
        {
            result += tCost[i].ToString() + '|';
        }
        for(int i = 0; i < cdCost.Length; i++)
        {
            result += cdCost[i].ToString() + '|';
        }
        for(int i = 0; i < shieldPower.Length; i++)
        {
            result += shieldPower[i].ToString() + '|';
        }
        for(int i = 0; i < slots.Length; i++)
        {
            result += slots[i].ToString() + '|';
        }
        for(int i = 0; i < slotAbility.Length; i++)
        {
            result += slotAbility[i].ToString() + '|';
        }
        // These eight arrays hold three entries each by default, adding 24 fields in a row.
        for(int i = 0; i < mCD.Length; i++)
        {
            result += mCD[i].ToString() + '|';
        }
        for(int i = 0; i < mDmg.Length; i++)
        {
            result += mDmg[i].ToString() + '|';
        }
        for(int i = 0; i < mHealth.Length; i++)
        {
            result += mHealth[i].ToString() + '|';
        }
        for(int i = 0; i < mCDC.Length; i++)
        {
            result += mCDC[i].ToString() + '|';
        }
        for(int i = 0; i < mDmgC.Length; i++)
        {
            result += mDmgC[i].ToString() + '|';
        }
        for(int i = 0; i < mHealthC.Length; i++)
        {
            result += mHealthC[i].ToString() + '|';
        }
        for(int i = 0; i < mSpawn.Length; i++)
        {
            result += mSpawn[i].ToString() + '|';
        }
        for(int i = 0; i < mSpawnC.Length; i++)
        {
            result += mSpawnC[i].ToString() + '|';
        }
        // health and repair are written after all the arrays, not next to the other scalars. The
        // reader must take them from the same place.
        result += health.ToString() + '|';
        result += repair.ToString() + '|';
        // No '|' follows the last field, so Split gives exactly one entry per field and no empty
        // trailing entry.
        result += language.ToString();

        return result;
    }

    /// <summary>
    /// This returns a new object and leaves the one it is called on unchanged. A missing field
    /// throws IndexOutOfRangeException. Text that is not a valid number or boolean makes Convert
    /// throw FormatException, and too large a number throws OverflowException. Extra fields at the
    /// end are ignored.
    /// </summary>
    public GameData StringToGameData(string save)
    {
        // The new object starts with default-sized arrays and default values, and every field
        // below is then overwritten from the text.
        GameData gameData = new GameData();
        int i = 0;
        // Split on '|' turns the line back into its fields. Because no field contains '|', each
        // entry is one value.
        string[] words = save.Split('|');
        // i always points at the next unread field and moves forward once per value read. One
        // missed increment would shift every later field.
        gameData.isStartedFirstTime = System.Convert.ToBoolean(words[i]); i++;
        gameData.doubleCoin = System.Convert.ToBoolean(words[i]);i++;
        gameData.quadraCoin = System.Convert.ToBoolean(words[i]);i++;
        gameData.ads = System.Convert.ToBoolean(words[i]);i++;
        // hearts is read as Int32, while coins and highScore are read as Int64 to match their long
        // type. A value above the Int32 range in the hearts field throws OverflowException.
        gameData.hearts = System.Convert.ToInt32(words[i]);i++;
        gameData.coins = System.Convert.ToInt64(words[i]);i++;
        gameData.highScore = System.Convert.ToInt64(words[i]);i++;
        // Loop counts come from the arrays of the object this is called on, while values go into
        // the new object's default-sized arrays. Both must match the lengths used when the line
        // was written.
        for(int j = 0; j < abilities.Length; j++)
        {
            gameData.abilities[j] = System.Convert.ToBoolean(words[i]);i++;
        }
        for (int j = 0; j < abilitiesTR.Length; j++)
        {
            gameData.abilitiesTR[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < abilitiesT.Length; j++)
        {
            gameData.abilitiesT[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < abilitiesDammage.Length; j++)
        {
            gameData.abilitiesDammage[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < dCost.Length; j++)
        {
            gameData.dCost[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < shCost.Length; j++)
        {
            gameData.shCost[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < tCost.Length; j++)
        {
            gameData.tCost[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < cdCost.Length; j++)
        {
            gameData.cdCost[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < shieldPower.Length; j++)
        {
            gameData.shieldPower[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < slots.Length; j++)
        {
            gameData.slots[j] = System.Convert.ToBoolean(words[i]);
            i++;
        }
        for (int j = 0; j < slotAbility.Length; j++)
        {
            gameData.slotAbility[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        // These values replace the defaults the new object starts with, so a loaded save keeps its
        // own values, not {-10, -20, -30} and the other starting values.
        for (int j = 0; j < mCD.Length; j++)
        {
            gameData.mCD[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < mDmg.Length; j++)
        {
            gameData.mDmg[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < mHealth.Length; j++)
        {
            gameData.mHealth[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < mCDC.Length; j++)
        {
            gameData.mCDC[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < mDmgC.Length; j++)
        {
            gameData.mDmgC[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < mHealthC.Length; j++)
        {
            gameData.mHealthC[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < mSpawn.Length; j++)
        {
            gameData.mSpawn[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        for (int j = 0; j < mSpawnC.Length; j++)
        {
            gameData.mSpawnC[j] = System.Convert.ToInt32(words[i]);
            i++;
        }
        // With default sizes, health is field 114, so i is 113 here: 7 scalars plus 106 array
        // entries.
        gameData.health = System.Convert.ToInt32(words[i]);i++;
        gameData.repair = System.Convert.ToInt32(words[i]);i++;
        // i is not advanced after the last field because nothing more is read.
        gameData.language = System.Convert.ToInt32(words[i]);

        return gameData;
    }
}
