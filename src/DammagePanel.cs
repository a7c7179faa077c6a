/*
 * Drives an upgrade panel with two sets of rows, regular damage and multiplier. In each set, one
 * index ties a slider, a button, a value text, a cost text and a Cost component together. Awake
 * starts PanelSet, which waits for Save.Instance to be online, seeds defaults on a fresh save,
 * loads saved costs and levels into the Cost components and sliders, and then fills the texts.
 * Upgrade and MUpgrade spend coins on one row, raise its slider and price, and write both back to
 * Save.Instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DammagePanel : MonoBehaviour
{
    public GameObject purshasePanel;
	public Button[] buttons;

	/// <summary>
	///for regular dammage
	/// </summary>
	public Slider[] sliders;
	public Text[] texts;
	public Text[] costTexts;
	int[] abilities;
	public Button[] mbuttons;
	/// <summary>
	/// for multiplier
	/// </summary>
	public Slider[] msliders;
	public Text[] mtexts;
	public Text[] mcostTexts;
	public Cost[] mabilityCost;
	public Cost[] abilityCost = new Cost[9];

    // Start is called before the first frame update
    void Start()
    {
        
    }
	
	
	
	
    void Awake()
    {
		SetPanel();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    //upgrades dammage for player
    public void Upgrade(int button)
	{
		int price = abilityCost[button].GetCost(); 
		// When coins fall short or the price is zero, purshasePanel opens instead; a slider
		// already at maxValue spends nothing.
		if (Save.Instance.coins>=price&&price!=0)
		{
			if (sliders[button].value<sliders[button].maxValue)
            {
				sliders[button].value += sliders[button].minValue;
				Save.Instance.coins -= price;
				// Integer division raises the price by half, rounding down: 100 becomes 150, then
				// 225, then 337.
				abilityCost[button].SetCost(price+price/2);
				Save.Instance.abilitiesDammage[button] = System.Convert.ToInt16(sliders[button].value);
				Save.Instance.dCost[button] = abilityCost[button].GetCost();
			}
		}
		else
		{
			purshasePanel.SetActive(true);
		}
		
   }
	/// <summary>
	/// Same purchase flow as Upgrade for the multiplier rows, stored in mDmg and mDmgC.
	/// </summary>
	public void MUpgrade(int button)
	{
		int price = mabilityCost[button].GetCost();
		if (Save.Instance.coins >= price && price != 0)
		{
			if (msliders[button].value < msliders[button].maxValue)
			{
				msliders[button].value += msliders[button].minValue;
				Save.Instance.coins -= price;
				mabilityCost[button].SetCost(price + price/2);
				Save.Instance.mDmg[button] = System.Convert.ToInt16(msliders[button].value);
				Save.Instance.mDmgC[button] = mabilityCost[button].GetCost();
			}
		}
		else
		{
			purshasePanel.SetActive(true);
		}
	}
	IEnumerator TextsSet()
    {
		int i = 0;
		int j = 0;
		yield return new WaitForSecondsRealtime(.1f);
		// A row whose slider is at maxValue gets cost -1, shown as its cost text, and a disabled
		// button set to its idle animation. Indexes follow slider order, so the button, text and
		// Cost arrays must be at least as long as their slider arrays.
		foreach (Slider slider in sliders)
        {
            if (slider.value == slider.maxValue)
            {
				abilityCost[i].SetCost(-1);
				buttons[i].interactable = false;
				buttons[i].GetComponent<Animator>().Play("UpgradeButtonIdle");

			}
			texts[i].text = slider.value.ToString();
		    costTexts[i].text = abilityCost[i].GetCost().ToString();
			i++;
		}
		foreach (Slider slider in msliders)
		{
			if (slider.value == slider.maxValue)
			{
				mabilityCost[j].SetCost(-1);
				mbuttons[j].interactable = false;
				mbuttons[j].GetComponent<Animator>().Play("UpgradeButtonIdle");
				
			}
			mtexts[j].text = slider.value.ToString();
			mcostTexts[j].text = mabilityCost[j].GetCost().ToString();
			j++;
		}
	}
	//sets the text for regular and multiplier weapons
    public void SetTexts()
    {
		StartCoroutine(TextsSet());
    }
	public void SetPanel()
	{
		StartCoroutine(PanelSet());
        
    }
	IEnumerator PanelSet()
    {
        // While Save.Instance is offline, this retries every 0.2 s of real time by starting a new
        // coroutine through SetPanel.
        if (Save.Instance.onLine)
        {
			yield return new WaitForSecondsRealtime(.1f);
			
			// A zero first damage level counts as a fresh save, so all nine default costs and
			// levels are written before loading.
			if (Save.Instance.abilitiesDammage[0] == 0)
			{
				Save.Instance.dCost[0] = 100;
				Save.Instance.dCost[1] = 200;
				Save.Instance.dCost[2] = 400;
				Save.Instance.dCost[3] = 200;
				Save.Instance.dCost[4] = 400;
				Save.Instance.dCost[5] = 600;
				Save.Instance.dCost[6] = 800;
				Save.Instance.dCost[7] = 800;
				Save.Instance.dCost[8] = 1000;

				Save.Instance.abilitiesDammage[0] = 1;
				Save.Instance.abilitiesDammage[1] = 5;
				Save.Instance.abilitiesDammage[2] = 100;
				Save.Instance.abilitiesDammage[3] = 5;
				Save.Instance.abilitiesDammage[4] = 10;
				Save.Instance.abilitiesDammage[5] = 200;
				Save.Instance.abilitiesDammage[6] = 200;
				Save.Instance.abilitiesDammage[7] = 200;
				Save.Instance.abilitiesDammage[8] = 200;

			}
			Debug.Log("Setting Panel");

			// Cost loops run over Save's array lengths, so abilityCost and mabilityCost need at
			// least that many entries.
			for (int i = 0; i < Save.Instance.dCost.Length; i++)
            {
                abilityCost[i].SetCost(Save.Instance.dCost[i]);
            }
            for (int i = 0; i < Save.Instance.mDmgC.Length; i++)
            {
				mabilityCost[i].SetCost(Save.Instance.mDmgC[i]);
            }
			for (int i = 0; i < sliders.Length; i++)
			{
			
				sliders[i].value = Save.Instance.abilitiesDammage[i];
			}
			for (int i = 0; i < msliders.Length; i++)
			{
			
				msliders[i].value = Save.Instance.mDmg[i];
			}
		
			SetTexts();
		}
		else
        {
			yield return new WaitForSecondsRealtime(.2f);
			SetPanel();
        }
	}
}
