using UnityEngine;
using UnityEngine.UI;

public class NextLevelPanel : MonoBehaviour
{
    [HideInInspector]
    public string nextLevel;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void NextLevel()
    {
        // Restores normal time in case the level ended paused, so the next scene doesn't start
        // frozen.
        Time.timeScale = 1;
        Save.Instance.score = nextLevel == "MainMenu" ? 0 : GamePlayController.Scores;
        Save.Instance.LoadNextScene(nextLevel);
    }
}
