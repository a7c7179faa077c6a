using UnityEngine;

/*
 * script za iniciranje potrebnih parametara
 */

public class StoreButton : MonoBehaviour
{

    public GameObject panel;

    // Use this for initialization
    void Start()
    {

    }

    /*
     * Ucitavnaje store-a
     */

    public void GoToStore()
    {
        Save.Instance.LoadNextScene("Store");
    }

    /* 
     * Zatvaranje panela
     */

    public void ClosePanel()
    {
        // Hiding keeps the panel in the scene, so reactivating shows it unchanged.
        panel.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
