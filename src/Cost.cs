using UnityEngine;

/// <summary>
/// Holds one store item's price; -1 marks a maxed upgrade.
/// </summary>
public class Cost : MonoBehaviour
{
	[SerializeField]
    int cost;
	
	
	

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public int GetCost()
    {
        return cost;
    }
    public void SetCost(int cost)
    {
        this.cost = cost;
    }


}
