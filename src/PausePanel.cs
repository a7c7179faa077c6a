using UnityEngine;

public class PausePanel : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public GameObject shipDes;

    /// <summary>
    /// Requires shipDes to carry a ShipDisc component, or GetComponent returns null and this
    /// throws.
    /// </summary>
    public void ShowShipPanel()
    {
        // The panel is filled before it is shown, so it never appears with stale content for a
        // frame.
        shipDes.GetComponent<ShipDisc>().SetPanel();
        shipDes.SetActive(true);
    }

    public GameObject countries;

    public void ShowCountPanel()
    {
        countries.SetActive(true);
    }
}
