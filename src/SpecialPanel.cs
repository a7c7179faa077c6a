/*
 * Sells one-off items and a set of spawn upgrades for coins, reading and writing Save.Instance
 * directly. Each purchase method checks coins and deducts the price, then sets a flag or counter;
 * if the player can't pay, it opens the purchase prompt instead. FixedUpdate then hides the button
 * of anything already owned. Awake calls SetPanel, which copies saved spawn costs and levels into
 * the Cost objects and sliders without waiting for onLine, and SetTexts refreshes the labels a
 * tenth of a second later.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpecialPanel : MonoBehaviour
{
    public GameObject purchasePanel;
    /// <summary>
    /// Order matters: entries 0 to 2 belong to doubleCoin, quadraCoin and ads, and entries 3 to 7
    /// to slots[1] through slots[5], so the list needs at least eight buttons.
    /// </summary>
    public List<Button> buttons;
    public Button[] mbuttons;
    public Slider[] msliders;
    public Text[] mtexts, mcostTexts;
    public Cost[] mabilityCost;

    // Use this for initialization
    void Start()
    {
    }

    void Awake()
    {
        SetPanel();
    }

    /// <summary>
    /// Runs every physics step, so a button hides shortly after its purchase sets the matching
    /// flag. Nothing here shows it again.
    /// </summary>
    void FixedUpdate()
    {
        if (Save.Instance.doubleCoin)
        {
            buttons[0].gameObject.SetActive(false);
        }
        if (Save.Instance.quadraCoin)
        {
            buttons[1].gameObject.SetActive(false);
        }
        if (Save.Instance.ads)
        {
            buttons[2].gameObject.SetActive(false);
        }
        if (Save.Instance.slots[1])
        {
            buttons[3].gameObject.SetActive(false);
        }
        if (Save.Instance.slots[2])
        {
            buttons[4].gameObject.SetActive(false);
        }
        if (Save.Instance.slots[3])
        {
            buttons[5].gameObject.SetActive(false);
        }
        if (Save.Instance.slots[4])
        {
            buttons[6].gameObject.SetActive(false);
        }
        if (Save.Instance.slots[5])
        {
            buttons[7].gameObject.SetActive(false);
        }
    }




    /// <summary>
    /// The price comes from the button's event argument. A successful purchase sets slots[1]; the
    /// later OpenSlot methods set the next indexes in turn.
    /// </summary>
    public void OpenSlot2(int cost)
    {
        if (Save.Instance.coins >= cost)
        {
            Save.Instance.coins -= cost;
            Save.Instance.slots[1] = true;
        }
        else
        {
            purchasePanel.SetActive(true);
        }
    }
    public void OpenSlot3(int cost)
    {
        if (Save.Instance.coins >= cost)
        {
            Save.Instance.coins -= cost;
            Save.Instance.slots[2] = true;

        }
        else
        {
            purchasePanel.SetActive(true);
        }
    }
    public void OpenSlot4(int cost)
    {
        if (Save.Instance.coins >= cost)
        {
            Save.Instance.coins -= cost;
            Save.Instance.slots[3] = true;
        }
        else
        {
            purchasePanel.SetActive(true);
        }
    }
    public void OpenSlot5(int cost)
    {
        if (Save.Instance.coins >= cost)
        {
            Save.Instance.coins -= cost;
            Save.Instance.slots[4] = true;
        }
        else
        {
            purchasePanel.SetActive(true);
        }
    }
    public void OpenSlot6(int cost)
    {
        if (Save.Instance.coins >= cost)
        {
            Save.Instance.coins -= cost;
            Save.Instance.slots[5] = true;
        }
        else
        {
            purchasePanel.SetActive(true);
        }
    }
    public void ExtraLife(int cost)
    {
        if (Save.Instance.coins >= cost)
        {
            Save.Instance.coins -= cost;
            // Each purchase adds one heart; this code sets no upper limit.
            Save.Instance.hearts++;
        }
        else
        {
            purchasePanel.SetActive(true);
        }
    }


    public void Upgrade(int button)
    {

        int cost = mabilityCost[button].GetCost();
        // A cost of 0 counts as unaffordable and opens the purchase prompt. A maxed entry holds -1
        // and is stopped by the slider check.
        if (Save.Instance.coins >= cost && cost != 0)
        {
            if (msliders[button].value < msliders[button].maxValue)
            {
                // The slider's minValue is the step added per purchase.
                msliders[button].value += msliders[button].minValue;

                Save.Instance.coins -= cost;
                // The price rises by half, using integer division: 500 becomes 750, then 1125.
                mabilityCost[button].SetCost(cost + (cost / 2));
                // The level and the new cost go to mSpawn and mSpawnC so that SetPanel restores
                // them.
                Save.Instance.mSpawn[button] = Convert.ToInt16(msliders[button].value);
                Save.Instance.mSpawnC[button] = mabilityCost[button].GetCost();
            }
        }
        else
        {
            purchasePanel.SetActive(true);
        }


    }

    

    System.Collections.IEnumerator TextsSet()
    {
        int i = 0;
        yield return new WaitForSecondsRealtime(.1f);
       
        foreach (Slider slider in msliders)
        {
            // A full slider locks its button and shows -1 as its cost.
            if (slider.value == slider.maxValue)
            {
                mabilityCost[i].SetCost(-1);
                mbuttons[i].interactable = false;
                mbuttons[i].GetComponent<Animator>().Play("UpgradeButtonIdle");

            }
            mtexts[i].text = slider.value.ToString();
            mcostTexts[i].text = mabilityCost[i].GetCost().ToString();
            i++;
        }
    }

    public void SetTexts()
    {
        StartCoroutine(TextsSet());
    }

    public void SetPanel()
    {
        Debug.Log("Setting Panel");
        // This loop runs over mSpawnC, so mabilityCost needs at least as many entries.
        for (int i = 0; i < Save.Instance.mSpawnC.Length; i++)
        {
            mabilityCost[i].SetCost(Save.Instance.mSpawnC[i]);
        }

        for (int i = 0; i < msliders.Length; i++)
        {

            msliders[i].value = Save.Instance.mSpawn[i];
        }
        SetTexts();
    }

}
