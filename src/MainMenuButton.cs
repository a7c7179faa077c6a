using UnityEngine;

public class MainMenuButton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GoToMenu()
{
    // Scene loading is routed through the Save singleton, so it must exist in this scene.
    Save.Instance.LoadNextScene("MainMenu");
}


}
