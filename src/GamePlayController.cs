/*
 * Runs the gameplay HUD and session state for a level: lives, score, coins, the pause, game-over
 * and store panels, and up to ten ability buttons that each have a cooldown countdown. Awake and
 * Start read everything from the Save singleton, placing each enabled slot's chosen ability button
 * onto one of six slot placeholders and loading each button's stored cooldown. Each frame Update
 * calls UpdateLifeScore, which refreshes the HUD until lives reaches zero. At that point it
 * switches to game over by setting the static dead flag and freezing Time.timeScale. Pause,
 * ContinuePause, ContinueGameOver, Replay and MainMenu reverse that state or leave it. The lives,
 * Scores, coins and dead fields are static, so they are reachable through the class without a
 * reference and keep their values across scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GamePlayController : MonoBehaviour
{
    /// <summary>
    /// Static, so it belongs to the class rather than this instance; Awake and Start both put it
    /// back to 3, and UpdateLifeScore treats 0 or below as game over.
    /// </summary>
    public static int lives = 3;

    /// <summary>
    /// Ad component used by UpdateLifeScore for the game-over ad and by ContinueGameOver for the
    /// video offered when no hearts are left.
    /// </summary>
    public AdMob ads;
    

    /// <summary>
    /// Countdown labels, one per ability button: each TimeResetButtonN coroutine activates the
    /// matching label, writes the remaining seconds into its Text component and hides it again when
    /// the cooldown ends.
    /// </summary>
    public GameObject button1Text;
    public GameObject button2Text;
    public GameObject button3Text;
    public GameObject button4Text;
    public GameObject button5Text;
    public GameObject button6Text;
    public GameObject button7Text;
    public GameObject button8Text;
    public GameObject button9Text;
    public GameObject button10Text;

    /// <summary>
    /// Shown by Pause and hidden by Awake, Start and every resume path, so a scene always opens
    /// with it closed.
    /// </summary>
    public GameObject pausePanel;

    /// <summary>
    /// Activated only by UpdateLifeScore when lives runs out; Replay, ContinuePause, MainMenu and
    /// the heart-spending branch of ContinueGameOver hide it.
    /// </summary>
    public GameObject gameoverPanel;

    //Buttons
    public GameObject button1Pos;
    /// <summary>
    /// button1Pos to button6Pos are the six slot placeholders: Start shows a slot's placeholder
    /// when the slot holds ability 0, and otherwise moves the chosen button onto it and hides it.
    /// </summary>
    public GameObject button2Pos;
    public GameObject button3Pos;
    public GameObject button4Pos;
    public GameObject button5Pos;
    public GameObject button6Pos;

    /// <summary>
    /// The ten ability buttons, numbered by ability. Each cooldown coroutine turns off interactable
    /// and the button's EventTrigger together, so neither clicks nor the trigger's events reach the
    /// button while it cools down.
    /// </summary>
    public Button button1;
    public Button button2;
    public Button button3;
    public Button button4;
    public Button button5;
    public Button button6;
    public Button button7;
    public Button button8;
    public Button button9;
    public Button button10;

    /// <summary>
    /// scoreText and lifeText show Scores and lives, coinText the saved coin total and livesText
    /// the saved hearts; UpdateLifeScore refreshes all four while the player is alive.
    /// </summary>
    public Text scoreText;
    public Text lifeText;
    public Text livesText;
    public Text coinText;

    //buttons
    bool button1Pressed;
    /// <summary>
    /// Each flag is set true when its cooldown coroutine starts and false once the countdown ends.
    /// </summary>
    bool button2Pressed;
    bool button3Pressed;
    bool button4Pressed;
    bool button5Pressed;
    bool button6Pressed;
    bool button7Pressed;
    bool button8Pressed;
    bool button9Pressed;
    bool button10Pressed;

    /// <summary>
    /// Cooldown lengths loaded by Start, held as negative seconds: -300 gives a 300-second
    /// countdown in the matching TimeResetButtonN coroutine.
    /// </summary>
    int button1Time;
    int button2Time;
    int button3Time;
    int button4Time;
    int button5Time;
    int button6Time;
    int button7Time;
    int button8Time;
    int button9Time;
    int button10Time;

    /// <summary>
    /// Static running score for the session, shown through SetScore and compared against the saved
    /// high score; MainMenu and Replay zero it.
    /// </summary>
    public static long Scores;
    /// <summary>
    /// Static copy of the saved coin total, made in Awake and Start; the HUD's coinText reads
    /// Save.Instance.coins directly rather than this field.
    /// </summary>
    public static long coins;
    /// <summary>
    /// Static game-over flag. It is true from the moment UpdateLifeScore sees no lives left until
    /// ContinuePause, ContinueGameOver, Replay or MainMenu clears it. While it is set, Update stops
    /// calling UpdateLifeScore and Pause does nothing.
    /// </summary>
    public static bool dead = false;


    public GameObject pauseText;
    /// <summary>
    /// Prefab that ContinueGameOver instantiates under the Canvas when the player has no hearts
    /// left.
    /// </summary>
    public GameObject heartsPanel;

    /// <summary>
    /// Store panel object; it must carry a StorePanel component, which StoreOn calls before showing
    /// it.
    /// </summary>
    public GameObject store;

    /// <summary>
    /// Runs after Awake when this object loads with its scene, so every value it reads from Save
    /// reflects what the previous scene saved.
    /// </summary>
    void Start(){
        lives = 3;

        // Both branches leave coins equal to the saved value: saved 0 gives 0, and saved 120 gives
        // 120.
        if(Save.Instance.coins != 0)
            {
                coins = Save.Instance.coins;
            }
            else
            {
                coins = 0;
            }

        // Scores resumes from the saved score, so a run carried over between scenes keeps its
        // total. MainMenu, Replay and the last level's Next clear that saved score.
        Scores = Save.Instance.score;
        pausePanel.SetActive(false);

        // Each of the six blocks below handles one slot. When slots[i] is true, ability 0 shows
        // placeholder i+1, and abilities 1 to 10 move that button onto placeholder i+1 and hide
        // the placeholder. Example: slots[2] true with slotAbility[2] = 5 puts button5 at
        // button3Pos and hides button3Pos. A disabled slot, or a value outside 0 to 10, leaves
        // both as the scene set them.
        if (Save.Instance.slots[0]){
            if (Save.Instance.slotAbility[0] == 0){
                button1Pos.SetActive(true);

            }else if (Save.Instance.slotAbility[0] == 1){
                // Only the world position is copied; the button's parent, size and active state
                // stay as the scene set them.
                button1.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[0] == 2){
                button2.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[0] == 3){
                button3.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[0] == 4){
                button4.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[0] == 5){
                button5.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[0] == 6){
                button6.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[0] == 7){
                button7.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[0] == 8){
                button8.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[0] == 9){
                button9.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[0] == 10){
                button10.transform.position = button1Pos.transform.position;
                button1Pos.SetActive(false);
            }
        }

        // If two slots pick the same ability, this later block moves that button again. The higher
        // slot's placeholder then holds the button, and the earlier placeholder stays hidden and
        // empty.
        if (Save.Instance.slots[1]){
            if (Save.Instance.slotAbility[1] == 0){
                button2Pos.SetActive(true);
            }else if (Save.Instance.slotAbility[1] == 1){
                button1.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[1] == 2){
                button2.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[1] == 3){
                button3.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[1] == 4){
                button4.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[1] == 5){
                button5.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[1] == 6){
                button6.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[1] == 7){
                button7.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[1] == 8){
                button8.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[1] == 9){
                button9.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[1] == 10){
                button10.transform.position = button2Pos.transform.position;
                button2Pos.SetActive(false);
            }
        }

        if (Save.Instance.slots[2]){
            if (Save.Instance.slotAbility[2] == 0){
                button3Pos.SetActive(true);
            }else if (Save.Instance.slotAbility[2] == 1){
                button1.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[2] == 2){
                button2.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[2] == 3){
                button3.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[2] == 4){
                button4.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[2] == 5){
                button5.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[2] == 6){
                button6.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[2] == 7){
                button7.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[2] == 8){
                button8.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[2] == 9){
                button9.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[2] == 10){
                button10.transform.position = button3Pos.transform.position;
                button3Pos.SetActive(false);
            }
        }

        if (Save.Instance.slots[3]){
            if (Save.Instance.slotAbility[3] == 0){
                button4Pos.SetActive(true);

            }else if (Save.Instance.slotAbility[3] == 1){
                button1.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[3] == 2){
                button2.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[3] == 3){
                button3.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[3] == 4){
                button4.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[3] == 5){
                button5.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[3] == 6){
                button6.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[3] == 7){
                button7.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[3] == 8){
                button8.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[3] == 9){
                button9.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[3] == 10){
                button10.transform.position = button4Pos.transform.position;
                button4Pos.SetActive(false);
            }
        }

        if (Save.Instance.slots[4]){
            if (Save.Instance.slotAbility[4] == 0){
                button5Pos.SetActive(true);

            }else if (Save.Instance.slotAbility[4] == 1){
                button1.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[4] == 2){
                button2.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[4] == 3){
                button3.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[4] == 4){
                button4.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[4] == 5){
                button5.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[4] == 6){
                button6.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[4] == 7){
                button7.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[4] == 8){
                button8.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[4] == 9){
                button9.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[4] == 10){
                button10.transform.position = button5Pos.transform.position;
                button5Pos.SetActive(false);
            }
        }

        if (Save.Instance.slots[5]){
            if (Save.Instance.slotAbility[5] == 0){
                button6Pos.SetActive(true);

            }else if (Save.Instance.slotAbility[5] == 1){
                button1.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }
            else if (Save.Instance.slotAbility[5] == 2){
                button2.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[5] == 3){
                button3.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[5] == 4){
                button4.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[5] == 5){
                button5.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[5] == 6){
                button6.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[5] == 7){
                button7.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[5] == 8){
                button8.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[5] == 9){
                button9.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }else if (Save.Instance.slotAbility[5] == 10){
                button10.transform.position = button6Pos.transform.position;
                button6Pos.SetActive(false);
            }
        }

        // The abilitiesTR indices do not follow the button numbers: index 0 feeds button2, 1 feeds
        // button8, 2 feeds button1, 3 feeds button3, 4 feeds button6, 5 feeds button4, 6 feeds
        // button5, 7 feeds button7, 8 feeds button9 and 9 feeds button10. Keep this mapping in
        // step with whatever writes abilitiesTR. Cooldowns are stored negative, so one never
        // written (0) gets the store's starting -300.
        if (Save.Instance.abilitiesTR[0] != 0){
            // Cooldowns are read only here, so a change to abilitiesTR during the scene takes
            // effect on the next Start. A positive stored value makes the countdown start below 1,
            // so the loop runs zero times and the button is re-enabled at once.
            button2Time = Save.Instance.abilitiesTR[0];
        }else{
            button2Time = -300;
        }

        if (Save.Instance.abilitiesTR[1] != 0){
            button8Time = Save.Instance.abilitiesTR[1];
        }else{
            button8Time = -300;
        }

        if (Save.Instance.abilitiesTR[2] != 0){
            button1Time = Save.Instance.abilitiesTR[2];
        }else{
            button1Time = -300;
        }

        if (Save.Instance.abilitiesTR[3] != 0){
            button3Time = Save.Instance.abilitiesTR[3];
        }else{
            button3Time = -300;
        }

        if (Save.Instance.abilitiesTR[4] != 0){
            button6Time = Save.Instance.abilitiesTR[4];
        }else{
            button6Time = -300;
        }

        if (Save.Instance.abilitiesTR[5] != 0){
            button4Time = Save.Instance.abilitiesTR[5];
        }else{
            button4Time = -300;
        }

        if (Save.Instance.abilitiesTR[6] != 0){
            button5Time = Save.Instance.abilitiesTR[6];
        }else{
            button5Time = -300;
        }

        if (Save.Instance.abilitiesTR[7] != 0){
            button7Time = Save.Instance.abilitiesTR[7];
        }else{
            button7Time = -300;
        }

        if (Save.Instance.abilitiesTR[8] != 0){
            button9Time = Save.Instance.abilitiesTR[8];
        }else{
            button9Time = -300;
        }
        if (Save.Instance.abilitiesTR[9] != 0){
            button10Time = Save.Instance.abilitiesTR[9];
        }else{
            button10Time = -300;
        }
    }

    /// <summary>
    /// Runs before Start. It needs Save.Instance to exist and an active object tagged "Save" with
    /// an AudioSource, because it dereferences both without checks.
    /// </summary>
    void Awake()
    {
        if (Save.Instance.musicOff)
        {
            // Music off mutes this object's own AudioSource by volume rather than stopping it.
            // Later Play and Pause calls in this class still run but stay silent.
            GetComponent<AudioSource>().volume = 0;
        }
        // lives, coins and pausePanel are also set in Start; setting them here means other scene
        // objects' Start methods, which run after every Awake, already see the fresh values.
        lives = 3;

        if(Save.Instance.coins != 0)
            {
                coins = Save.Instance.coins;
            }
            else
            {
                coins = 0;
            }
        pausePanel.SetActive(false);

        // Outside the three menu scenes, the music on the "Save"-tagged object is paused so only
        // this object's audio plays; inside them it is resumed.
        if(SceneManager.GetActiveScene().name != "MainMenu" && SceneManager.GetActiveScene().name != "Store" && SceneManager.GetActiveScene().name != "ControllerSelect"){
            GameObject.FindGameObjectWithTag("Save").GetComponent<AudioSource>().Pause();
        }else{
            GameObject.FindGameObjectWithTag("Save").GetComponent<AudioSource>().Play();
        }
    }

    public void StoreOn(){
        // SetPanels runs before the store is activated, so the panels are set up by the time it
        // first shows.
        store.GetComponent<StorePanel>().SetPanels();
        store.SetActive(true);
    }
    
    public void StoreOff(){
        // Saves before hiding, so changes made in the store are written even if the scene changes
        // next.
        Save.Instance.SaveData();
        store.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Update keeps running while Time.timeScale is 0, so a drop of lives to 0 or below is
        // caught on the next frame. The dead check makes the game-over branch run once rather than
        // repeating its save and ad call every frame.
        if(dead == false){
        UpdateLifeScore();
        }else{
            // While dead, only the hearts count is refreshed; this keeps the number shown on the
            // game-over screen in step with the value ContinueGameOver checks.
            livesText.text = Save.Instance.hearts.ToString();
        }
    }
   

    public void SetScore(long score){

        scoreText.text = score.ToString();
    }

    public void SetLife(int life){

        lifeText.text = life.ToString();
    }

    public void Replay(){
        
        // lives is set to 3 before UpdateLifeScore so the refresh takes the alive branch rather
        // than reopening game over. Save.Instance.score is zeroed and saved before level1 loads,
        // so Start in the new scene picks up a score of 0.
        lives = 3;
        Scores = 0;
        Save.Instance.score = 0;
        UpdateLifeScore();
        pausePanel.SetActive(false);
        gameoverPanel.SetActive(false);
        pauseText.SetActive(false);
        dead = false;
        if(Save.Instance.highScore < Scores)
            {
                Save.Instance.highScore = Scores;
                Save.AddScoreToLeaderBoard(Save.Instance.highScore);
            }
            // Time.timeScale is left at 0 here, unlike MainMenu, which sets it to 1 before
            // loading.
            Time.timeScale = 0;
            Save.Instance.SaveData();
        Save.Instance.LoadNextScene("level1");
    }

    // pause game
    public void ContinuePause(){
        // Resumes from the pause panel: refreshes the HUD, hides all panels, clears dead and
        // restores Time.timeScale to 1.
        AudioSource audio2 = GetComponent<AudioSource>();

        // A GameObject converts to false when the lookup returns null, so the level music resumes
        // only when no active "Boss"-tagged object exists; otherwise this object's music stays
        // paused.
        if(!GameObject.FindGameObjectWithTag("Boss")){
            audio2.Play();
        }
        UpdateLifeScore();
        pausePanel.SetActive(false);
        gameoverPanel.SetActive(false);
        pauseText.SetActive(false);
        dead = false;
        Time.timeScale = 1;
    }

// game over
    public void ContinueGameOver(){
        // Spends one heart to resume a lost run with 3 fresh lives while keeping Scores. For
        // example, hearts 2 becomes 1. lives is reset before UpdateLifeScore so the HUD refresh
        // takes the alive branch.
        if(Save.Instance.hearts > 0){
            lives = 3;
            UpdateLifeScore();
            pausePanel.SetActive(false);
            gameoverPanel.SetActive(false);
            pauseText.SetActive(false);
            dead = false;
            Save.Instance.hearts--;

            AudioSource audio2 = GetComponent<AudioSource>();
            if(!GameObject.FindGameObjectWithTag("Boss")){
                audio2.Play();
            }
            Time.timeScale = 1;
        }else{
            // With no hearts left, the "Extra"-tagged object is destroyed, the hearts prefab is
            // placed under the object named "Canvas" and the ad video is requested. dead and the
            // frozen time stay as they were.
            Destroy(GameObject.FindGameObjectWithTag("Extra"));
            Instantiate(heartsPanel, GameObject.Find("Canvas").gameObject.transform);
            ads.ChartboostVideo();
        }
    }

    /// <summary>
    /// Chooses between game over and a HUD refresh from lives alone. Update calls it each frame
    /// while not dead, and the resume paths call it once each.
    /// </summary>
    public void UpdateLifeScore(){
        
        if(lives <= 0){

            // The high score is raised before SaveData below, so a new best is written in the same
            // save.
            if(Save.Instance.highScore < Scores)
            {
                Save.Instance.highScore = Scores;
                Save.AddScoreToLeaderBoard(Save.Instance.highScore);
            }

            AudioSource audio = GetComponent<AudioSource>();
            audio.Pause();

            gameoverPanel.SetActive(true);
            dead = true;

            // Freezing scaled time also halts any running ability countdowns, because they wait on
            // WaitForSeconds.
            Time.timeScale = 0;
            Save.Instance.SaveData();

            // The game-over ad is requested only when the saved ads flag is false.
            if(!Save.Instance.ads){
                ads.CharboostAd();
            }
        
        }else{

            SetLife(lives);
            SetScore(Scores);
            coinText.text = Save.Instance.coins.ToString();
            livesText.text = Save.Instance.hearts.ToString();

            // Submits only when Scores passes the stored best. With highScore 50 and Scores 60, it
            // records 60 and submits once. Later frames submit nothing until the score rises
            // again.
            if(Save.Instance.highScore < Scores)
            {
                Save.Instance.highScore = Scores;
                Save.AddScoreToLeaderBoard(Save.Instance.highScore);
            }
        }
    }

    /// <summary>
    /// Ends the run and returns to the menu scene. It clears the session and saved scores, saves,
    /// and restores Time.timeScale to 1 before loading, so the menu does not open frozen.
    /// </summary>
    public void MainMenu(){
        Save.Instance.score = 0;
        lives = 3;
        Scores = 0;
        pauseText.SetActive(false);

        if(Save.Instance.highScore < Scores)
            {
                Save.Instance.highScore = Scores;
                Save.AddScoreToLeaderBoard(Save.Instance.highScore);
            }
            Save.Instance.SaveData();
        dead = false;
        Time.timeScale = 1;

        pausePanel.SetActive(false);
        gameoverPanel.SetActive(false);
        // Restarts the menu music on the "Save"-tagged object before the scene change.
        GameObject.FindGameObjectWithTag("Save").GetComponent<AudioSource>().Play();

        Save.Instance.LoadNextScene("MainMenu");
    }

    //pause game from menu
    public void Pause(){
    // Ignored while dead, so it cannot close or unfreeze the game-over screen. The pause state is
    // read from Time.timeScale rather than from the panel, so if other code left time at 0, the
    // next call resumes.
    if(!dead){
        if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
            pauseText.SetActive(false);
            pausePanel.SetActive(false);
            
            AudioSource audio2 = GetComponent<AudioSource>();
            
            // Same rule as ContinuePause: music resumes only when no active "Boss"-tagged object
            // is found.
            if(!GameObject.FindGameObjectWithTag("Boss")){
                audio2.Play();
            }
        }
        else
        {
            AudioSource audio2 = GetComponent<AudioSource>();
            audio2.Pause();
            pausePanel.SetActive(true);
            pauseText.SetActive(true);
            Time.timeScale = 0;
        }
    }
    }

    //ability timers
    IEnumerator TimeResetButton1() {
     
        // Cooldown for button1. The button and its EventTrigger are turned off first so it takes
        // no input while cooling down. The label then counts down from -button1Time, one step per
        // second, and everything is turned back on at the end.
        button1Pressed = true;
        button1.interactable = false;
        button1.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = false;

       button1Text.SetActive(true);

        // Example: button1Time -300 shows 300, 299 and so on down to 1, about 300 scaled seconds.
        // WaitForSeconds uses scaled time, so pause or game over holds the count until
        // Time.timeScale returns to 1.
        for(int i = button1Time * -1; i > 0; i--){
        button1Text.gameObject.GetComponent<Text>().text = i.ToString();

        yield return new WaitForSeconds( 1.0f );
        }
        button1.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = true;
        button1Text.SetActive(false);
        button1Pressed = false;
        button1.interactable = true;
    }
    public void Button1Timer() {
        // The coroutine runs on this component, so deactivating or destroying this object stops
        // the countdown partway, before the button is re-enabled.
        StartCoroutine(TimeResetButton1());

    }

    IEnumerator TimeResetButton2() {
     
        // Same countdown as button1, driven by button2Time, which Start loads from abilitiesTR[0].
        button2Pressed = true;
        button2.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = false;
        button2.interactable = false;

       button2Text.SetActive(true);

        // Multiplying by -1 turns the stored negative cooldown into the countdown's start: -45
        // starts at 45 and shows 45 down to 1.
        for(int i = button2Time * -1; i > 0; i--){
        
        button2Text.gameObject.GetComponent<Text>().text = i.ToString();

        yield return new WaitForSeconds( 1.0f );

        }

        button2.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = true;
        button2Text.SetActive(false);
        button2Pressed = false;
        button2.interactable = true;

    }
    public void Button2Timer() {
        StartCoroutine(TimeResetButton2());

    }

     IEnumerator TimeResetButton3() {
     
        // Same countdown pattern, using button3Time; the button stays non-interactable until the
        // loop finishes.
        button3Pressed = true;
        button3.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = false;
        button3.interactable = false;

       button3Text.SetActive(true);

        for(int i = button3Time * -1; i > 0; i--){
        button3Text.gameObject.GetComponent<Text>().text = i.ToString();

        yield return new WaitForSeconds( 1.0f );

        }

        button3.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = true;
        button3Text.SetActive(false);
        button3Pressed = false;
        button3.interactable = true;
    }
    public void Button3Timer() {
        StartCoroutine(TimeResetButton3());

    }

    IEnumerator TimeResetButton4() {
     
        // Same countdown pattern for button4, using button4Time.
        button4Pressed = true;
        button4.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = false;
        button4.interactable = false;

       button4Text.SetActive(true);

        for(int i = button4Time * -1; i > 0; i--){
        button4Text.gameObject.GetComponent<Text>().text = i.ToString();

        yield return new WaitForSeconds( 1.0f );

        }

        button4.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = true;
        button4Text.SetActive(false);
        button4Pressed = false;
        button4.interactable = true;
    }
    public void Button4Timer() {
        StartCoroutine(TimeResetButton4());

    }

     IEnumerator TimeResetButton5() {
     
        // Same countdown pattern for button5. Here the label is hidden before the button is
        // re-enabled, which changes nothing visible since all four steps run in the same frame.
        button5Pressed = true;
        button5.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = false;
        button5.interactable = false;

       button5Text.SetActive(true);

        for(int i = button5Time * -1; i > 0; i--){
        button5Text.gameObject.GetComponent<Text>().text = i.ToString();

        yield return new WaitForSeconds( 1.0f );

        }

         button5Text.SetActive(false);
        button5Pressed = false;
        button5.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = true;
        button5.interactable = true;

    }
    public void Button5Timer() {
        StartCoroutine(TimeResetButton5());

    }

    IEnumerator TimeResetButton6() {
     
        // Same countdown pattern for button6, using button6Time.
        button6Pressed = true;
        button6.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = false;
        button6.interactable = false;
            button6Text.SetActive(true);

        for(int i = button6Time * -1; i > 0; i--){
        button6Text.gameObject.GetComponent<Text>().text = i.ToString();

        yield return new WaitForSeconds( 1.0f );

        }

         button6Text.SetActive(false);
        button6Pressed = false;
        button6.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = true;
        button6.interactable = true;

    }
    public void Button6Timer() {
        StartCoroutine(TimeResetButton6());

    }

     IEnumerator TimeResetButton7() {
     
        // Same countdown pattern for button7, using button7Time.
        button7Pressed = true;
        button7.interactable = false;
        button7.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = false;

       button7Text.SetActive(true);

        for(int i = button7Time * -1; i > 0; i--){
        button7Text.gameObject.GetComponent<Text>().text = i.ToString();

        yield return new WaitForSeconds( 1.0f );

        }

        button7Text.SetActive(false);
        button7Pressed = false;
        button7.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = true;
        button7.interactable = true;

    }
    public void Button7Timer() {
        StartCoroutine(TimeResetButton7());

    }

    IEnumerator TimeResetButton8() {
     
        // Same countdown pattern for button8, using button8Time, which Start loads from
        // abilitiesTR[1].
        button8Pressed = true;
        button8.interactable = false;
        button8.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = false;
        button8Text.SetActive(true);

        for(int i = button8Time * -1; i > 0; i--){
        button8Text.gameObject.GetComponent<Text>().text = i.ToString();

        yield return new WaitForSeconds( 1.0f );

        }
        button8Text.SetActive(false);
        button8.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = true;
        button8Pressed = false;
        button8.interactable = true;

    }
    public void Button8Timer() {
        StartCoroutine(TimeResetButton8());

    }

    IEnumerator TimeResetButton9() {
     
        // Same countdown pattern for button9, using button9Time.
        button9Pressed = true;
        button9.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = false;
        button9.interactable = false;

       button9Text.SetActive(true);

        for(int i = button9Time * -1; i > 0; i--){
        button9Text.gameObject.GetComponent<Text>().text = i.ToString();

        yield return new WaitForSeconds( 1.0f );

        }

        button9Text.SetActive(false);
        button9.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = true;
        button9Pressed = false;
        button9.interactable = true;

    }
    public void Button9Timer() {
        StartCoroutine(TimeResetButton9());

    }

     IEnumerator TimeResetButton10() {
     
        // Same countdown pattern for button10, using button10Time; a time of -300 from Start gives
        // a 300-second lockout.
        button10Pressed = true;
        button10.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = false;
        button10.interactable = false;
        button10Text.SetActive(true);

        for(int i = button10Time * -1; i > 0; i--){
        button10Text.gameObject.GetComponent<Text>().text = i.ToString();

        yield return new WaitForSeconds( 1.0f );

        }
        button10Text.SetActive(false);
        button10.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = true;
        button10Pressed = false;
        button10.interactable = true;
    }
    public void Button10Timer() {
        StartCoroutine(TimeResetButton10());

    }

#region collisiondebug
    /// <summary>
    /// Destroys any object entering this object's trigger unless it is tagged "Player". Unity
    /// raises this only when this object has a trigger Collider2D and one of the two objects has a
    /// Rigidbody2D.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag != "Player"){
            Destroy(collision.gameObject);
        }
    }
    #endregion
}
