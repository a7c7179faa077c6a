using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The player's progress, kept across scenes by the first Save of MainMenu. It signs in to Play
/// Games, reads the saved game "Save" into its fields and writes them back through GameData's text.
/// </summary>
public class Save : MonoBehaviour
{
    public static Save Instance;

    /// <summary>
    /// Control mode picked in the controller select: "Stick", "Buttons" or "Phone".
    /// </summary>
    public static string Select;

    private const string SAVE_NAME = "Save";
    private const string LEADERBOARD = "HighScore";

    //bool
    public bool isStartedFirstTime;
    public bool doubleCoin;
    public bool quadraCoin;
    public bool ads;

    //int
    public int hearts;
    public long coins;
    public long highScore;

    //arrays, same lengths and defaults as GameData's
    public bool[] abilities = new bool[10];
    public int[] abilitiesTR = new int[10];
    public int[] abilitiesT = new int[8];
    public int[] abilitiesDammage = new int[9];
    public int[] dCost = new int[9];
    public int[] shCost = new int[4];
    public int[] tCost = new int[8];
    public int[] cdCost = new int[10];

    public int[] shieldPower = new int[2];

    public bool[] slots = new bool[6];
    public int[] slotAbility = new int[6];

    public int[] mCD = new int[3] {-10, -20, -30};
    public int[] mDmg = new int[3] {5, 10, 20};
    public int[] mHealth = new int[3] {1, 5, 50};
    public int[] mCDC = new int[3] {1000, 2000, 3000};
    public int[] mDmgC = new int[3] {1000, 2000, 3000};
    public int[] mHealthC = new int[3] {1000, 2000, 3000};
    public int[] mSpawn = new int[3] {1, 1, 1};
    public int[] mSpawnC = new int[3] {10000, 20000, 50000};

    public int health = 10;
    public int repair = 10;

    public int language;

    /// <summary>
    /// The running score of a run carried from one level to the next.
    /// </summary>
    public long score;
    public bool musicOff;

    /// <summary>
    /// Whether the player is signed in; set by SignIn.
    /// </summary>
    public bool onLine;

    /// <summary>
    /// Set once the saved game has been read, or once it is known that there is none to read.
    /// </summary>
    public bool loaded;

    /// <summary>
    /// The lost-connection panel (with LCcheck) shown while the connection is gone during play.
    /// </summary>
    public GameObject lostConnectionPanel;
    GameObject shownPanel;

    GameData saveData = new GameData();

    void Awake()
    {
        // MainMenu is opened again on every return to the menu: its new copy leaves the kept one
        // in place.
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        // A copy that removed itself in Awake is still here until the end of its frame.
        if (Instance != this)
        {
            return;
        }
        PlayGamesClientConfiguration config = new
            PlayGamesClientConfiguration.Builder()
            .EnableSavedGames()
            .Build();

        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
        SignIn();
    }

    void Update()
    {
        // musicOff may be switched at any time, so the kept music is muted whenever it is set.
        if (musicOff)
        {
            GetComponent<AudioSource>().volume = 0;
        }

        // While playing (a level or the match room) a lost connection stops time behind the panel;
        // its button resumes once the connection is back.
        string scene = SceneManager.GetActiveScene().name;
        if ((scene.StartsWith("level") || scene == "Room") && !CheckCon() && shownPanel == null)
        {
            shownPanel = Instantiate(lostConnectionPanel);
            Time.timeScale = 0;
        }
    }

    /// <summary>
    /// Reports the score to the leaderboard when signed in.
    /// </summary>
    public static void AddScoreToLeaderBoard(long score)
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(score, LEADERBOARD, success => { });
        }
    }

    /// <summary>
    /// Signs in; once signed in the saved game is read. A failed sign-in keeps the defaults and
    /// still counts as loaded.
    /// </summary>
    public void SignIn()
    {
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate(success =>
            {
                onLine = success;
                if (success)
                {
                    ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
                        SAVE_NAME, DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, SavedGameOpenToRead);
                }
                else
                {
                    loaded = true;
                }
            });
        }
        else
        {
            onLine = true;
        }
    }

    /// <summary>
    /// Writes every field to the saved game when signed in; otherwise starts sign-in.
    /// </summary>
    public void SaveData()
    {
        if (Social.localUser.authenticated)
        {
            isStartedFirstTime = true;
            ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
                SAVE_NAME, DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, SavedGameOpenToWrite);
        }
        else
        {
            SignIn();
        }
    }

    public void LoadNextScene(string name)
    {
        SceneManager.LoadScene(name);
    }

    /// <summary>
    /// Whether the device has a connection.
    /// </summary>
    public bool CheckCon()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }

    void SavedGameOpenToRead(SavedGameRequestStatus status, ISavedGameMetadata meta)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            ((PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData(meta, SaveRead);
        }
        else
        {
            loaded = true;
        }
    }

    /// <summary>
    /// Copies the saved values into the existing fields and arrays, which other scripts (Abilities)
    /// hold on to. An empty saved game (none written yet) leaves the defaults.
    /// </summary>
    void SaveRead(SavedGameRequestStatus status, byte[] data)
    {
        if (status == SavedGameRequestStatus.Success && data != null && data.Length > 0)
        {
            GameData gameData = saveData.StringToGameData(Encoding.ASCII.GetString(data));

            isStartedFirstTime = gameData.GetGameStartedFirstTime();
            doubleCoin = gameData.GetDoubleCoin();
            quadraCoin = gameData.GetQuadraCoin();
            ads = gameData.GetAds();
            hearts = gameData.GetHearts();
            coins = gameData.GetCoins();
            highScore = gameData.GetHighScore();
            gameData.GetAbilities().CopyTo(abilities, 0);
            gameData.GetAbilitiesTR().CopyTo(abilitiesTR, 0);
            gameData.GetAbilitiesT().CopyTo(abilitiesT, 0);
            gameData.GetAbilitiesDammage().CopyTo(abilitiesDammage, 0);
            gameData.GetDCost().CopyTo(dCost, 0);
            gameData.GetSHCost().CopyTo(shCost, 0);
            gameData.GetTCost().CopyTo(tCost, 0);
            gameData.GetCDCost().CopyTo(cdCost, 0);
            gameData.GetShieldPower().CopyTo(shieldPower, 0);
            gameData.GetSlot().CopyTo(slots, 0);
            gameData.GetSlotAbility().CopyTo(slotAbility, 0);
            gameData.GetMCD().CopyTo(mCD, 0);
            gameData.GetMDmg().CopyTo(mDmg, 0);
            gameData.GetMHealth().CopyTo(mHealth, 0);
            gameData.GetMCDC().CopyTo(mCDC, 0);
            gameData.GetMDmgC().CopyTo(mDmgC, 0);
            gameData.GetMHealthC().CopyTo(mHealthC, 0);
            gameData.GetMSpawn().CopyTo(mSpawn, 0);
            gameData.GetMSpawnC().CopyTo(mSpawnC, 0);
            health = gameData.GetHealth();
            repair = gameData.GetRepair();
            language = gameData.GetLanguage();
            Debug.Log("Data Read");
        }
        loaded = true;
    }

    void SavedGameOpenToWrite(SavedGameRequestStatus status, ISavedGameMetadata meta)
    {
        if (status == SavedGameRequestStatus.Success)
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
            saveData.SetDCost(dCost);
            saveData.SetSHCost(shCost);
            saveData.SetTCost(tCost);
            saveData.SetCDCost(cdCost);
            saveData.SetShieldPower(shieldPower);
            saveData.SetSlot(slots);
            saveData.SetSlotAbility(slotAbility);
            saveData.SetMCD(mCD);
            saveData.SetMDmg(mDmg);
            saveData.SetMHealth(mHealth);
            saveData.SetMCDC(mCDC);
            saveData.SetMDmgC(mDmgC);
            saveData.SetMHealthC(mHealthC);
            saveData.SetMSpawn(mSpawn);
            saveData.SetMSpawnC(mSpawnC);
            saveData.SetHealth(health);
            saveData.SetRepair(repair);
            saveData.SetLanguage(language);

            byte[] data = Encoding.ASCII.GetBytes(saveData.GameDataToString());

            SavedGameMetadataUpdate metadata = new SavedGameMetadataUpdate.Builder()
                .WithUpdatedDescription("Saved At: " + System.DateTime.Now.ToString())
                .Build();
            ((PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate(meta, metadata, data, SaveUpdate);
        }
    }

    void SaveUpdate(SavedGameRequestStatus status, ISavedGameMetadata meta)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            Debug.Log("Data Saved");
        }
    }
}
