/*
 * Button handlers that store a control-scheme name in Save.Select and then ask Save.Instance to
 * load "MultiMenu". MainMenu loads "MainMenu" and leaves the stored selection unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Facebook.Unity;

public class MultiSelect : MonoBehaviour
{

    void Awake()
    {
        
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Stick()
    {
        Save.Select = "Stick";
        Save.Instance.LoadNextScene("MultiMenu");
    }
    public void Buttons()
    {
        Save.Select = "Buttons";
        Save.Instance.LoadNextScene("MultiMenu");
    }
    public void Phone()
    {
        Save.Select = "Phone";
        Save.Instance.LoadNextScene("MultiMenu");
    }
    public void MainMenu()
    {
        Save.Instance.LoadNextScene("MainMenu");
    }
}
