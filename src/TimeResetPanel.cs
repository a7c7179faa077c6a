/*
 * Sells cooldown upgrades for ten main abilities and a second set. It keeps their levels as
 * negative slider values and shows them with the sign flipped. Awake calls SetPanel, which starts
 * PanelSet. PanelSet polls every 0.2 s until Save.Instance.onLine is true, fills defaults when
 * needed, loads costs and levels from cdCost, abilitiesTR, mCDC and mCD, and then calls SetTexts.
 * Upgrade and MUpgrade charge the current cost, move a slider and save the new level and the
 * higher cost.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TimeResetPanel : MonoBehaviour
{
    public GameObject purshasePanel;
    public Button[] buttons;
    public Slider[] sliders;
    public Text[] texts, costTexts;
    private int[] abilities;

    public Button[] mbuttons;
    public Slider[] msliders;
    public Text[] mtexts, mcostTexts;
    public Cost[] mabilityCost;

    /// <summary>
    /// Index i matches sliders[i], buttons[i], and Save.Instance.cdCost[i] and abilitiesTR[i].
    /// </summary>
    public Cost[] abilityCost = new Cost[10];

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
        // and is stopped by the slider check.
        if (Save.Instance.coins >= cost && cost != 0)
        {
            if (sliders[button].value < sliders[button].maxValue)
            {
                // Adds the negated maxValue to the slider, so here the step size comes from
                // maxValue, not minValue.
                sliders[button].value += - sliders[button].maxValue;

                Save.Instance.coins -= cost;
                // The price rises by half, using integer division: 500 becomes 750, then 1125.
                abilityCost[button].SetCost(cost + (cost / 2));
                Save.Instance.abilitiesTR[button] = Convert.ToInt16(sliders[button].value);
                Save.Instance.cdCost[button] = abilityCost[button].GetCost();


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
                msliders[button].value += -msliders[button].maxValue;

                Save.Instance.coins -= cost;
                mabilityCost[button].SetCost(cost + (cost / 2));
                Save.Instance.mCD[button] = Convert.ToInt16(msliders[button].value);
                Save.Instance.mCDC[button] = mabilityCost[button].GetCost();
                // Unlike Upgrade, this refreshes the labels right after the purchase.
                SetTexts();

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
        // Waits in real time so the refresh runs even while Time.timeScale is 0.
        yield return new WaitForSecondsRealtime(.1f);
        foreach (Slider slider in sliders)
        {
            if (slider.value == slider.maxValue)
            {
                abilityCost[i].SetCost(-1);
                buttons[i].interactable = false;
                buttons[i].GetComponent<Animator>().Play("UpgradeButtonIdle");
            }
            // Levels are stored negative, so the label shows them with the sign flipped: -300
            // displays as 300.
            int val = (Convert.ToInt16(slider.value))*-1;
            texts[i].text = val.ToString();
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
            int val = (Convert.ToInt16(slider.value))*-1;
            mtexts[j].text = val.ToString();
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
            // Refills the defaults when either the first cost or the first level is zero. Levels
            // start at -300, so a filled save is kept.
            if (Save.Instance.cdCost[0] == 0 || Save.Instance.abilitiesTR[0] == 0)
            {
                Save.Instance.cdCost[0] = 500;
                Save.Instance.cdCost[1] = 800;
                Save.Instance.cdCost[2] = 100;
                Save.Instance.cdCost[3] = 200;
                Save.Instance.cdCost[4] = 500;
                Save.Instance.cdCost[5] = 500;
                Save.Instance.cdCost[6] = 600;
                Save.Instance.cdCost[7] = 800;
                Save.Instance.cdCost[8] = 800;
                Save.Instance.cdCost[9] = 1000;
                Save.Instance.abilitiesTR[0] = -300;
                Save.Instance.abilitiesTR[1] = -300;
                Save.Instance.abilitiesTR[2] = -300;
                Save.Instance.abilitiesTR[3] = -300;
                Save.Instance.abilitiesTR[4] = -300;
                Save.Instance.abilitiesTR[5] = -300;
                Save.Instance.abilitiesTR[6] = -300;
                Save.Instance.abilitiesTR[7] = -300;
                Save.Instance.abilitiesTR[8] = -300;
                Save.Instance.abilitiesTR[9] = -300;

            }
            Debug.Log("Setting Panel");
            // Loops over abilityCost, so cdCost needs at least as many entries. mCDC and mCD get
            // no defaults here and load as saved.
            for (int i = 0; i < abilityCost.Length; i++)
            {
                abilityCost[i].SetCost(Save.Instance.cdCost[i]);

            }
            for (int i = 0; i < mabilityCost.Length; i++)
            {
                mabilityCost[i].SetCost(Save.Instance.mCDC[i]);
            }

            for (int i = 0; i < sliders.Length; i++)
            {
                sliders[i].value = Save.Instance.abilitiesTR[i];
            }

            for (int i = 0; i < msliders.Length; i++)
            {
                msliders[i].value = Save.Instance.mCD[i];
            }
            SetTexts();
        }
        else
        {
            // Not online yet: retries through SetPanel after 0.2 s in real time, until onLine is
            // true.
            yield return new WaitForSecondsRealtime(.2f);
            SetPanel();
        }
    }
}
