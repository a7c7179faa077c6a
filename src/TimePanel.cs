/*
 * Lets the player buy upgrades for eight timed abilities, mirroring the slider, cost and label
 * state into Save.Instance.abilitiesT and tCost. Awake calls SetPanel, whose PanelSet coroutine
 * polls every 0.2 s until Save.Instance.onLine is true. It then fills defaults on a fresh save,
 * loads costs and levels, and calls SetTexts to refresh the labels, locking any slider already at
 * its maximum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TimePanel : MonoBehaviour
{
    public GameObject purshasePanel;
    public Button[] buttons;
    public Slider[] sliders;
    public Text[] texts, costTexts;
    private int[] abilities;
    /// <summary>
    /// Index i matches sliders[i], buttons[i], texts[i], and Save.Instance.tCost[i] and
    /// abilitiesT[i].
    /// </summary>
    public Cost[] abilityCost = new Cost[8];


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
        // from TextsSet and is stopped by the slider check.
        if (Save.Instance.coins >= cost && cost != 0)
        {
            if (sliders[button].value < sliders[button].maxValue)
            {
                // Steps by half the slider's minValue, so a minValue of 4 adds 2 per purchase.
                sliders[button].value += (sliders[button].minValue/2);

                Save.Instance.coins -= cost;
                // The price rises by half, using integer division: 100 becomes 150, then 225, then
                // 337.
                abilityCost[button].SetCost(cost + (cost / 2));
                Save.Instance.abilitiesT[button] = Convert.ToInt16(sliders[button].value);
                Save.Instance.tCost[button] = abilityCost[button].GetCost();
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
        // Waits in real time so the labels refresh even while Time.timeScale is 0.
        yield return new WaitForSecondsRealtime(.1f);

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
    }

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
        if (Save.Instance.onLine)
        {
            yield return new WaitForSecondsRealtime(.1f);
            // A first cost of zero marks an unfilled save. Costs then start at 100 to 800, and
            // levels at 10, except the last two, which start at 2.
            if (Save.Instance.tCost[0] == 0)
            {
                Save.Instance.tCost[0] = 100;
                Save.Instance.tCost[1] = 200;
                Save.Instance.tCost[2] = 300;
                Save.Instance.tCost[3] = 400;
                Save.Instance.tCost[4] = 500;
                Save.Instance.tCost[5] = 600;
                Save.Instance.tCost[6] = 700;
                Save.Instance.tCost[7] = 800;
                Save.Instance.abilitiesT[0] = 10;
                Save.Instance.abilitiesT[1] = 10;
                Save.Instance.abilitiesT[2] = 10;
                Save.Instance.abilitiesT[3] = 10;
                Save.Instance.abilitiesT[4] = 10;
                Save.Instance.abilitiesT[5] = 10;
                Save.Instance.abilitiesT[6] = 2;
                Save.Instance.abilitiesT[7] = 2;
            }
            Debug.Log("Setting Panel");
            for (int i = 0; i < Save.Instance.tCost.Length; i++)
            {
                abilityCost[i].SetCost(Save.Instance.tCost[i]);

            }
            for (int i = 0; i < sliders.Length; i++)
            {
                sliders[i].value = Save.Instance.abilitiesT[i];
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
