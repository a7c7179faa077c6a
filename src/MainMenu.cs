/*
 * Handles main-menu buttons. Play, multiplayer and store each load their scene only when
 * Save.Instance is online; otherwise they show a "Log In First !" pop-up and start sign-in. Quit
 * exits the application, and the language panel is shown or hidden on request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
	public GameObject panel;
	public Text error;
	public GameObject langPanel;

    // Start is called before the first frame update
    void Start()
    {
        
    }



    void Awake()
    {
		

	}

    // Update is called once per frame
    void Update()
    {
        
    }
	/// <summary>
	/// An offline click starts sign-in and shows the pop-up, but loads nothing; a later click is
	/// needed.
	/// </summary>
	public void Paly()
	{
		if (Save.Instance.onLine)
		{
			Save.Instance.LoadNextScene("ControllerSelect");
		}
		else
		{
			error.text = "Log In First !";
			StartCoroutine(ShowPopUp());
			Save.Instance.SignIn();
		}
	}
	public void Multi()
    {
		if (Save.Instance.onLine)
		{
			Save.Instance.LoadNextScene("ControllerSelectMultiPlayer");
		}
		else
		{
			error.text = "Log In First !";
			StartCoroutine(ShowPopUp());
			Save.Instance.SignIn();
		}
	}
	public void Store()
	{
		if (Save.Instance.onLine)
		{
			Save.Instance.LoadNextScene("Store");
		}
		else
		{
			error.text = "Log In First !";
			StartCoroutine(ShowPopUp());
			Save.Instance.SignIn();
		}
	}
    public void Quit()
	{
		Application.Quit();
	}

	/// <summary>
	/// Sets the animator's PopUp to 1, then to 2 after two seconds of scaled game time.
	/// </summary>
	IEnumerator ShowPopUp()
    {
        panel.GetComponent<Animator>().SetInteger("PopUp", 1);
		yield return new WaitForSeconds(2f);
        panel.GetComponent<Animator>().SetInteger("PopUp", 2);
    }
	public void ShowLanguage()
    {
		langPanel.SetActive(true);
    }
	
	public void HideLanguage()
    {
		langPanel.SetActive(false);
	}
}
