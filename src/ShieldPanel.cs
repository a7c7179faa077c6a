/*
 * Lets the player spend coins on four main abilities and a second set of health levels, keeping
 * sliders, cost labels and Save.Instance in step. Awake calls SetPanel, which starts PanelSet.
 * PanelSet polls every 0.2 s until Save.Instance.onLine is true, fills defaults on a fresh save,
 * copies costs and levels into the Cost objects and sliders, then calls SetTexts. Upgrade and
 * MUpgrade charge the current cost, step a slider and write the new level and the higher cost back
 * to Save.Instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class ShieldPanel : MonoBehaviour
{
    public GameObject purshasePanel;
    public Button[] buttons;
    public Slider[] sliders;
    public Text[] texts, costTexts;
    private int[] abilities;

    public Button[] mbuttons;
    public Slider[] msliders;
    public Text[] mtexts, mcostTexts;
    /// <summary>
    /// Costs for the second set: index i matches msliders[i], mbuttons[i], and
    /// Save.Instance.mHealth[i] and mHealthC[i].
    /// </summary>
    public Cost[] mabilityCost;
    /// <summary>
    /// One Cost per main slider: indexes 0 and 1 feed shieldPower, 2 feeds repair and 3 feeds
    /// health.
    /// </summary>
    public Cost[] abilityCost = new Cost[4];

    void Awake()
    {
        SetPanel();
    }
    void Start()
    {
        
    }
    void Update()
    {
      
    }
    public void Upgrade(int button)
    {

        int cost = abilityCost[button].GetCost();
        // A cost of 0 counts as unaffordable and opens the purchase prompt. A maxed entry holds -1
        // from TextsSet and is then stopped by the slider check below.
        if (Save.Instance.coins >= cost && cost != 0)
        {
            if (sliders[button].value < sliders[button].maxValue)
            {
                // The slider's minValue doubles as the step size, so each purchase adds one
                // minValue.
                sliders[button].value += sliders[button].minValue;

                Save.Instance.coins -= cost;
                // The price rises by half, using integer division: 300 becomes 450, then 675, then
                // 1012.
                abilityCost[button].SetCost(cost + (cost / 2));

                if (button < 2)
                {
                    Save.Instance.shieldPower[button] = Convert.ToInt16(sliders[button].value);
                }

                else if (button == 2)
                {
                    Save.Instance.repair = Convert.ToInt16(sliders[button].value);
                }
                else if (button == 3)
                {
                    Save.Instance.health = Convert.ToInt16(sliders[button].value);
                }
                // The higher cost is saved so that PanelSet restores it on the next load.
                Save.Instance.shCost[button] = abilityCost[button].GetCost();

            }
        }
        else
        {
            purshasePanel.SetActive(true);
        }


    }

    public void MUpgrade(int button)
    {

        int cost = mabilityCost[button].GetCost();
        if (Save.Instance.coins >= cost && cost != 0)
        {
            if (msliders[button].value < msliders[button].maxValue)
            {
                msliders[button].value += msliders[button].minValue;

                Save.Instance.coins -= cost;
                mabilityCost[button].SetCost(cost + (cost / 2));
                Save.Instance.mHealth[button] = Convert.ToInt16(msliders[button].value);
                Save.Instance.mHealthC[button] = mabilityCost[button].GetCost();
            }
        }
        else
        {
            purshasePanel.SetActive(true);
        }


    }

    IEnumerator TextsSet()
    {
        int j = 0;
        int i = 0;
        // Waits in real time so the refresh still runs while Time.timeScale is 0.
        yield return new WaitForSecondsRealtime(.1f);
        foreach (Slider slider in sliders)
        {
            // A full slider locks its button and sets its cost to -1, which the cost label then
            // shows.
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

    public void SetTexts()
    {
        StartCoroutine(TextsSet());
    }

    public void SetPanel()
    {
        // Both branches start PanelSet, which does the onLine wait itself.
        if (Save.Instance.onLine)
        {

            StartCoroutine(PanelSet());
        }
        else
        {
            StartCoroutine(PanelSet());
        }
    }



    IEnumerator PanelSet()
    {
        if (Save.Instance.onLine)
        {
            yield return new WaitForSecondsRealtime(.1f);

            // A first cost of zero marks a save that has never been filled, so all four costs and
            // levels get their starting values.
            if (Save.Instance.shCost[0] == 0)
            {
                Save.Instance.shCost[0] = 300;
                Save.Instance.shCost[1] = 400;
                Save.Instance.shCost[2] = 200;
                Save.Instance.shCost[3] = 200;
                Save.Instance.shieldPower[0] = 10;
                Save.Instance.shieldPower[1] = 10;
                Save.Instance.repair = 10;
                Save.Instance.health = 10;
            }
            Debug.Log("Setting Panels");
            // This loop runs over shCost, so shCost must have no more entries than abilityCost.
            for (int i = 0; i < Save.Instance.shCost.Length; i++)
            {
                abilityCost[i].SetCost(Save.Instance.shCost[i]);

            }


            for (int i = 0; i < sliders.Length; i++)
            {
                if (i < 2)
                {
                    sliders[i].value = Save.Instance.shieldPower[i];
                }

                else if (i == 2)
                {
                    sliders[i].value = Save.Instance.repair;
                }
                else if (i == 3)
                {
                    sliders[i].value = Save.Instance.health;
                }
            }

            for (int i = 0; i < Save.Instance.mHealthC.Length; i++)
            {
                mabilityCost[i].SetCost(Save.Instance.mHealthC[i]);
            }

            for (int i = 0; i < msliders.Length; i++)
            {
                msliders[i].value = Save.Instance.mHealth[i];
            }
            SetTexts();
        }
        else
        {
            // Not online yet: waits 0.2 s in real time and starts a new PanelSet through SetPanel,
            // repeating until onLine is true.
            yield return new WaitForSecondsRealtime(.2f);
            SetPanel();
        }
    }


}
