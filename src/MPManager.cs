using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class controlls all visable appects of the application
/// </summary>
public class MPManager : MonoBehaviour
{

    /// <summary>
    /// The connection handler.
    /// </summary>
    public ConnectionHandler cH;
    public Button signInButton;
    public Button quickMatchButton;
    public Button inviteButton;
    public Button signOutButton;
    /// <summary>
    /// The handler is created in code, so any value assigned in the Inspector is replaced at Start.
    /// </summary>
    void Start()
    {
        cH = new ConnectionHandler();
    }

    void Update()
    {

    }

    /// <summary>
    /// Display sign-in buttons if the user is not signed in.
    /// </summary>
    /// <param name="isSignedIn">If set to <c>true</c> is signed in.</param>
    public void IsSignedIn(bool isSignedIn)
    {
        if (isSignedIn)
        {
            if (quickMatchButton != null)
            {
                quickMatchButton.interactable = true;
                inviteButton.interactable = true;
            }
        }
        else
        {
            if (quickMatchButton != null)
            {
                quickMatchButton.interactable = false;
                inviteButton.interactable = false;
            }
        }
    }
}
