/*
 * Runs the in-game store screen. It sends players who aren't signed in back to the main menu,
 * keeps the coin, heart and high-score labels up to date, and opens and closes the store and its
 * purchase prompt. Purchases happen in the child panels; this class saves Save.Instance when the
 * store is hidden or the main menu is chosen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

public class StorePanel : MonoBehaviour
{
    public GameObject storePanel;
    public GameObject purshasePanel;
    public Button[] buttons;
    public static long coins;
    public static int life;

    public Text coinText;
    public Text livesText;
    public Text highScoretext;

    // The upgrade panels of the in-game store, filled by SetPanels.
    public DammagePanel dammagePanel;
    public ShieldPanel shieldPanel;
    public TimePanel timePanel;
    public TimeResetPanel timeResetPanel;
    public SpecialPanel specialPanel;


    // Use this for initialization
    void Start()
    {
        
    }
    void Awake()
    {
        // This is checked once, in Awake; signing out later does not trigger the redirect.
        if (Social.localUser.authenticated)
        {
            Debug.Log("authenticated");
           
        }
        else
        {
            Save.Instance.LoadNextScene("MainMenu");
        }
        
    }

  

    /// <summary>
    /// Disables the buttons of owned purchases, and nothing here enables them again.
    /// </summary>
    void FixedUpdate()
    {
        if (Save.Instance.doubleCoin)
        {
            buttons[0].interactable = false;
        }
        if (Save.Instance.quadraCoin)
        {
            buttons[1].interactable = false;
        }
        if (Save.Instance.ads)
        {
            buttons[2].interactable = false;
        }
    }
    

    /// <summary>
    /// Rewrites the three labels every frame so that spending in the child panels shows at once.
    /// </summary>
    void Update()
    {
        coinText.text = Save.Instance.coins.ToString();
        livesText.text = Save.Instance.hearts.ToString();
        highScoretext.text = Save.Instance.highScore.ToString();

    }

    IEnumerator LoadScene()
    {
        // Waits half a second in real time, then reloads the current scene by name.
        yield return new WaitForSecondsRealtime(.5f);
        Save.Instance.LoadNextScene(SceneManager.GetActiveScene().name);
    }

    public void ShowStorePanel()
    {
        storePanel.SetActive(true);
    }

    public void HideStorePanel()
    {
        // Saves before hiding so that purchases made in the store are kept.
        SavePurchase();
        storePanel.SetActive(false);
    }

    /// <summary>
    /// Closes the purchase prompt and leaves the store open beneath it.
    /// </summary>
    public void Yes()
    {
        storePanel.SetActive(true);
        purshasePanel.SetActive(false);
    }

    public void No()
    {
        purshasePanel.SetActive(false);
    }

    public void MainMenu()
    {
        Save.Instance.SaveData();
        Save.Instance.LoadNextScene("MainMenu");
        
    }

    /// <summary>
    /// Fills the upgrade panels from the saved values before the in-game store shows. Their
    /// coroutines need an active object, so the store is switched on first.
    /// </summary>
    public void SetPanels()
    {
        gameObject.SetActive(true);
        dammagePanel.SetPanel();
        shieldPanel.SetPanel();
        timePanel.SetPanel();
        timeResetPanel.SetPanel();
        specialPanel.SetPanel();
    }

    public void SavePurchase()
    {
        Save.Instance.SaveData();
    }
}
