/*
 * Player progress is kept in GameData1 and turned into one '|'-separated text string and back
 * again. Test is a MonoBehaviour that mirrors the same values as public fields. In Start it sets
 * up Google Play Games with saved games enabled and signs in. OpenSave records whether this is a
 * write or a read, then opens the "Save" snapshot. SavedGameOpen then either copies the public
 * fields into saveData, encodes them as ASCII bytes and commits them, or reads the bytes back so
 * SaveRead can parse them into the fields. SaveFile and LoadFile do the same round trip locally
 * through the string s, without using the cloud.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the data to be saved. The default array sizes (10, 10, 10, 10, 2, 6, 6) set how many
/// tokens the text format has.
/// </summary>
[Serializable]
class GameData1
{
    //bool
    bool isStartedFirstTime;
    bool doubleCoin;
    bool quadraCoin;
    bool ads;

    //int
    int hearts;
    int coins;
    int highScore;
    int health;
    int repair;

    //bool array
    bool[] abilities = new bool[10];

    //int array
    int[] abilitiesTR = new int[10];

    //float array
    float[] abilitiesT = new float[10];

    //int array
    int[] abilitiesDammage = new int[10];

    //int array
    int[] shieldPower = new int[2];

    //bool array
    bool[] slots = new bool[6];

    //int array
    int[] slotAbility = new int[6];

    public GameData1()
    {

    }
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
    /// The array reference is stored, not copied, so later changes to the caller's array also show
    /// up here. Test passes its own public arrays, so saveData shares them.
    /// </summary>
    public void SetAbilities(bool[] abilities)
    {
        this.abilities = abilities;
    }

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

    public void SetAbilitiesT(float[] abilitiesT)
    {
        this.abilitiesT = abilitiesT;
    }

    public float[] GetAbilitiesT()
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


    public void SetCoins(int coins)
    {
        this.coins = coins;
    }

    public int GetCoins()
    {
        return coins;
    }

    public void SetHighScore(int highScore)
    {
        this.highScore = highScore;
    }

    public int GetHighScore()
    {
        return highScore;
    }

    /// <summary>
    /// The order is 7 scalars, then the arrays in declaration order (54 values with default sizes),
    /// then health and repair. That makes 63 tokens joined by 62 '|'. For example, a fresh object
    /// gives "False|False|False|False|0|0|0|False|...|0|0". Concatenating onto the null start
    /// treats it as an empty string.
    /// </summary>
    public string GameDataToString()
    {
        string str = null;

        str += isStartedFirstTime.ToString() + '|';

        str += doubleCoin.ToString() + '|';

        str += quadraCoin.ToString() + '|';

        str += ads.ToString() + '|';

        str += hearts.ToString() + '|';

        str += coins.ToString() + '|';

        str += highScore.ToString() + '|';

        for (int i = 0; i < abilities.Length; i++)
        {
            str += abilities[i].ToString() + '|';
        }

        for (int i = 0; i < abilitiesTR.Length; i++)
        {
            str += abilitiesTR[i].ToString() + '|';
        }

        for (int i = 0; i < abilitiesT.Length; i++)
        {
            // float.ToString uses the current culture. The text only parses back reliably under
            // the same culture.
            str += abilitiesT[i].ToString() + '|';
        }

        for (int i = 0; i < abilitiesDammage.Length; i++)
        {
            str += abilitiesDammage[i].ToString() + '|';
        }

        for (int i = 0; i < shieldPower.Length; i++)
        {
            str += shieldPower[i].ToString() + '|';
        }

        for (int i = 0; i < slots.Length; i++)
        {
            str += slots[i].ToString() + '|';
        }

        for (int i = 0; i < slotAbility.Length; i++)
        {
            str += slotAbility[i].ToString() + '|';
        }

        // Health and repair come last, after all the arrays, even though they are declared among
        // the scalars. StringToGameData must read them in this same position, at indices 61 and 62
        // with default sizes.
        str += health.ToString() + '|';

        str += repair.ToString();

        return str;
    }

    /// <summary>
    /// Builds a new object and leaves the instance it is called on unchanged. Convert.ToBoolean
    /// accepts the "True"/"False" text that bool.ToString writes.
    /// </summary>
    public GameData1 StringToGameData(string save)
    {
        GameData1 gameData = new GameData1();
        

        int plus = 0;

        // If the string has fewer than 63 tokens, indexing data throws IndexOutOfRangeException.
        // Extra trailing tokens are ignored.
        string[] data = save.Split('|');

        gameData.isStartedFirstTime = Convert.ToBoolean(data[plus]);
        plus++;

        gameData.doubleCoin = Convert.ToBoolean(data[plus]);
        plus++;

        gameData.quadraCoin = Convert.ToBoolean(data[plus]);
        plus++;

        gameData.ads = Convert.ToBoolean(data[plus]);
        plus++;

        gameData.hearts = Convert.ToInt32(data[plus]);
        plus++;
        
        gameData.coins = Convert.ToInt32(data[plus]);
        plus++;
        
        gameData.highScore = Convert.ToInt32(data[plus]);
        plus++;

        // Loop counts come from this instance's arrays, but the values are written into gameData's
        // freshly sized arrays. The two sets of lengths must match, or the loops overrun or skip
        // tokens.
        for (int i = 0; i < abilities.Length; i++)
        {
            gameData.abilities[i] = Convert.ToBoolean(data[plus]);
            plus++;
        }

        for (int i = 0; i < abilitiesTR.Length; i++)
        {
            gameData.abilitiesTR[i] = Convert.ToInt32(data[plus]);
            plus++;
        }

        for (int i = 0; i < abilitiesT.Length; i++)
        {
            gameData.abilitiesT[i] = float.Parse(data[plus]);
            plus++;
        }

        for (int i = 0; i < abilitiesDammage.Length; i++)
        {
            gameData.abilitiesDammage[i] = Convert.ToInt32(data[plus]);
            plus++;
        }

        for (int i = 0; i < shieldPower.Length; i++)
        {
            gameData.shieldPower[i] = Convert.ToInt32(data[plus]);
            plus++;
        }

        for (int i = 0; i < slots.Length; i++)
        {
            gameData.slots[i] = Convert.ToBoolean(data[plus]);
            plus++;
        }

        for (int i = 0; i < slotAbility.Length; i++)
        {
            gameData.slotAbility[i] = Convert.ToInt32(data[plus]);
            plus++;
        }

        gameData.health = Convert.ToInt32(data[plus]);
        plus++;

        gameData.repair = Convert.ToInt32(data[plus]);

        return gameData;
    }
}

public class Test : MonoBehaviour
{
    /// <summary>
    /// These public fields are the values the save and load paths read from and write to.
    /// </summary>
    public bool isStartedFirstTime;

    //bool
    public bool doubleCoin;
    public bool quadraCoin;
    public bool ads;

    //int
    public int hearts;
    public int coins;
    public int highScore;
    public int health;
    public int repair;

    //bool array
    public bool[] abilities = new bool[10];

    //int array
    public int[] abilitiesTR = new int[10];

    //float array
    public float[] abilitiesT = new float[10];

    //int array
    public int[] abilitiesDammage = new int[10];

    //int array
    public int[] shieldPower = new int[2];

    //bool array
    public bool[] slots = new bool[6];

    //int array
    public int[] slotAbility = new int[6];

    /// <summary>
    /// Name of the single cloud snapshot that OpenSave opens for both reading and writing.
    /// </summary>
    private const string SAVE_NAME = "Save";
    public Text text;
    public Text text1;

    /// <summary>
    /// One instance, reused for every save. It also serves as the object StringToGameData is called
    /// on.
    /// </summary>
    GameData1 saveData = new GameData1();
    public Text error;
    /// <summary>
    /// Last serialized string, set by a cloud save or by SaveFile. LoadFile parses it.
    /// </summary>
    string s;
    string s1;

    void Start()
    {
        PlayGamesClientConfiguration config = new
            PlayGamesClientConfiguration.Builder()
            .EnableSavedGames()
            .Build();

        // InitializeInstance must come before Activate. Activate makes PlayGamesPlatform the
        // Social.Active that OpenSave and the callbacks cast to.
        PlayGamesPlatform.InitializeInstance(config);

        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();
        SignIn();
    }

    public bool onLine;
    /// <summary>
    /// onLine is set only inside the asynchronous callback. If the user is already authenticated,
    /// onLine keeps its current value.
    /// </summary>
    void SignIn()
    {
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate(success =>
            {
                if (success)
                {
                    onLine = true;
                    error.text = "authenticate";
                }
                else
                {

                    onLine = false;
                    error.text = "authenticate error";
                }
            });
        }
        else
        {
            error.text = "authenticated";
        }
    }

    bool isSaving;
    /// <summary>
    /// The saving flag is kept in a field because the open callback receives only a status and
    /// metadata. A second call before the callback arrives overwrites it.
    /// </summary>
    public void OpenSave(bool saving)
    {
        // The open uses cached or network data. When snapshots conflict, the one with the longest
        // playtime is kept.
        if (Social.localUser.authenticated)
        {
            error.text = "Open Save";
            isSaving = saving;
            ((PlayGamesPlatform) Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
                SAVE_NAME,DataSource.ReadCacheOrNetwork,ConflictResolutionStrategy.UseLongestPlaytime,SavedGameOpen);
        }
        else
        {
            // When not signed in, this only starts sign-in. The open is not retried, so the caller
            // must call OpenSave again.
            SignIn();
        }
    }

    /// <summary>
    /// Callback for the snapshot open. meta is the opened snapshot, and both CommitUpdate and
    /// ReadBinaryData need it.
    /// </summary>
    void SavedGameOpen(SavedGameRequestStatus status, ISavedGameMetadata meta)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            if (isSaving)
            {
                error.text = "Save Open to save" + status.ToString();
                // Copies the public fields into saveData before serializing. The arrays are shared
                // by reference, not copied.
                saveData.SetGameStartedFirstTime(isStartedFirstTime);
                saveData.SetDoubleCoin(doubleCoin);
                saveData.SetQuadraCoin(quadraCoin);
                saveData.SetAds(ads);
                saveData.SetHearts(hearts);
                saveData.SetCoins(coins);
                saveData.SetHighScore(highScore);
                saveData.SetAbilities(abilities);
                saveData.SetAbilitiesTR(abilitiesTR);
                saveData.SetAbilitiesT(abilitiesT);
                saveData.SetAbilitiesDammage(abilitiesDammage);
                saveData.SetShieldPower(shieldPower);
                saveData.SetSlot(slots);
                saveData.SetSlotAbility(slotAbility);
                saveData.SetHealth(health);
                saveData.SetRepair(repair);

                s = saveData.GameDataToString();

                text.text = s;

                // The serialized text holds only digits, signs, separators and "True"/"False",
                // which ASCII can represent.
                byte[] data = Encoding.ASCII.GetBytes(s);

                // The description records the local time of the save. The actual data goes in the
                // byte array.
                SavedGameMetadataUpdate metadata = new SavedGameMetadataUpdate.Builder()
                    .WithUpdatedDescription("Saved At: " + System.DateTime.Now.ToString())
                    .Build();
                ((PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate(meta, metadata, data, SaveUpdate);
            }
            else
            {
                //read saved game
                error.text = "Save Open to read" + status.ToString();
                ((PlayGamesPlatform) Social.Active).SavedGame.ReadBinaryData(meta, SaveRead);
            }
        }
        else
        {
            error.text = "Save Open with no sucess" + status.ToString();
        }
    }

    void SaveRead(SavedGameRequestStatus status, byte[] data)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            error.text = "save Read " + status.ToString();
            // Reading expects the same ASCII '|' layout that was written; an older-format save will
            // throw in StringToGameData.
            string s = Encoding.ASCII.GetString(data);

            // An empty save (none written yet) has nothing to load, so the fields keep their values.
            if (s.Length == 0)
            {
                return;
            }

            // After this step the public arrays point to gameData's new arrays, not to the ones
            // saveData held before.
            GameData1 gameData = saveData.StringToGameData(s);

            isStartedFirstTime = gameData.GetGameStartedFirstTime();
            doubleCoin = gameData.GetDoubleCoin();
            quadraCoin = gameData.GetQuadraCoin();
            ads = gameData.GetAds();
            hearts = gameData.GetHearts();
            coins = gameData.GetCoins();
            highScore = gameData.GetHighScore();
            abilities = gameData.GetAbilities();
            abilitiesTR = gameData.GetAbilitiesTR();
            abilitiesT = gameData.GetAbilitiesT();
            abilitiesDammage = gameData.GetAbilitiesDammage();
            shieldPower = gameData.GetShieldPower();
            slots = gameData.GetSlot();
            slotAbility = gameData.GetSlotAbility();
            health = gameData.GetHealth();
            repair = gameData.GetRepair();

            // Re-serializing the parsed data shows what was loaded, in the same format it was
            // written in.
            text1.text = gameData.GameDataToString();

            Debug.Log("Data Read");
        }
        else
        {
            error.text = "save Read with no sucess " + status.ToString();
        }
    }

    /// <summary>
    /// Callback for CommitUpdate. Both outcomes show the status, and only success also logs.
    /// </summary>
    void SaveUpdate(SavedGameRequestStatus status, ISavedGameMetadata meta)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            error.text = "update " + status.ToString();
            Debug.Log("Data Saved");
        }
        else
        {
            error.text = "update " + status.ToString();
        }
    }

    /// <summary>
    /// Builds the same string as the cloud save path but keeps it only in s and the text display.
    /// Nothing is committed.
    /// </summary>
    public void SaveFile()
    {
        saveData.SetGameStartedFirstTime(isStartedFirstTime);
        saveData.SetDoubleCoin(doubleCoin);
        saveData.SetQuadraCoin(quadraCoin);
        saveData.SetAds(ads);
        saveData.SetHearts(hearts);
        saveData.SetCoins(coins);
        saveData.SetHighScore(highScore);
        saveData.SetAbilities(abilities);
        saveData.SetAbilitiesTR(abilitiesTR);
        saveData.SetAbilitiesT(abilitiesT);
        saveData.SetAbilitiesDammage(abilitiesDammage);
        saveData.SetShieldPower(shieldPower);
        saveData.SetSlot(slots);
        saveData.SetSlotAbility(slotAbility);
        saveData.SetHealth(health);
        saveData.SetRepair(repair);

        s = saveData.GameDataToString();

        byte[] d = Encoding.ASCII.GetBytes(s);

        // Decoding ASCII bytes with Encoding.Default gives back the same text as s, because every
        // character is ASCII.
        text.text = Encoding.Default.GetString(d);
    }

    /// <summary>
    /// Expects s to already hold a serialized string from SaveFile or a cloud save. The parsed
    /// result is shown but not copied into the public fields.
    /// </summary>
    public void LoadFile()
    {
        GameData1 gameData = saveData.StringToGameData(s);

        text1.text = gameData.GameDataToString();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
