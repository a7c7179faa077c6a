using UnityEngine;

/// <summary>
/// Controller select buttons: each stores its control mode in Save.Select and opens the first
/// level. The stored string must match what PlayerScript compares against.
/// </summary>
public class Select : MonoBehaviour
{
    public void Stick()
    {
        Save.Select = "Stick";
        Save.Instance.LoadNextScene("level1");
    }
    public void Buttons()
    {
        Save.Select = "Buttons";
        Save.Instance.LoadNextScene("level1");
    }
    public void Phone()
    {
        Save.Select = "Phone";
        Save.Instance.LoadNextScene("level1");
    }
    public void MainMenu()
    {
        Save.Instance.LoadNextScene("MainMenu");
    }
}
