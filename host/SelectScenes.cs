/*
 * Builds the controller-select screen: a title, four buttons wired to Select, and an Abilities
 * component that gets six slot buttons, six animated panels of ten ability buttons each, ten
 * ability sprites and a plus sprite. List fields are assigned directly, and the numbered panel,
 * image and plus members are assigned by name through Build.Set. Click listeners are added only
 * after all buttons exist, so each listener refers to a finished list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The ControllerSelect scene: the three control buttons and the way back (Select), the title label,
/// and the six ability slots with their panels (Abilities).
/// </summary>
public static class SelectScenes
{
    public static void ControllerSelect()
    {
        GameObject canvas = Build.Obj("Canvas");

        Build.Label("CS", canvas, "Controller Select");

        Select select = Build.Add<Select>("Select");
        Build.Button("Stick", canvas, select.Stick);
        Build.Button("Buttons", canvas, select.Buttons);
        Build.Button("Phone", canvas, select.Phone);
        Build.Button("MainMenu", canvas, select.MainMenu);

        Abilities abilities = Build.Add<Abilities>("Abilities", canvas);
        // One sprite per ability, later handed to image1 through image10 in index order.
        Sprite[] images = new Sprite[10];
        for (int k = 0; k < 10; k++)
            images[k] = new Sprite();
        // Slots and ability buttons start on sprites of their own, so no slot matches an ability
        // until PopulateSlots shows one.
        Sprite locked = new Sprite();
        Sprite empty = new Sprite();

        abilities.buttons = new List<Button>();
        List<GameObject>[] panelButtons = new List<GameObject>[6];
        for (int i = 0; i < 6; i++)
        {
            // n is one-based, so i = 0 builds Slot1 and Panel1 and sets panel1, and i = 5 gives
            // the sixth ones.
            int n = i + 1;
            Button slotButton = Build.Button("Slot" + n, canvas, null);
            slotButton.GetComponent<Image>().sprite = locked;
            abilities.buttons.Add(slotButton);

            GameObject panel = Build.Obj("Panel" + n, canvas);
            panel.AddComponent<Animator>();
            // The member name comes from n, so it has to line up with the panel1 to panel6 members
            // of Abilities.
            Build.Set(abilities, "panel" + n, panel);
            panelButtons[i] = new List<GameObject>();
            for (int k = 0; k < 10; k++)
            {
                Button abilityButton = Build.Button("Panel" + n + "Ability" + (k + 1), panel, null);
                abilityButton.GetComponent<Image>().sprite = empty;
                abilityButton.GetComponent<Image>().color = Color.grey;
                panelButtons[i].Add(abilityButton.gameObject);
            }
        }
        // panelButtons[i] holds the ten buttons of Panel i+1, in the order they were created.
        abilities.panel1Buttons = panelButtons[0];
        abilities.panel2Buttons = panelButtons[1];
        abilities.panel3Buttons = panelButtons[2];
        abilities.panel4Buttons = panelButtons[3];
        abilities.panel5Buttons = panelButtons[4];
        abilities.panel6Buttons = panelButtons[5];
        for (int k = 0; k < 10; k++)
            Build.Set(abilities, "image" + (k + 1), images[k]);
        Build.Set(abilities, "plus", new Sprite());

        // Each button's onClick points at its method, as wired in the Inspector.
        abilities.buttons[0].onClick.AddListener(abilities.Slot1);
        // The indexes of abilities.buttons follow the creation order, so buttons[1] is Slot2.
        abilities.buttons[1].onClick.AddListener(abilities.Slot2);
        abilities.buttons[2].onClick.AddListener(abilities.Slot3);
        abilities.buttons[3].onClick.AddListener(abilities.Slot4);
        abilities.buttons[4].onClick.AddListener(abilities.Slot5);
        abilities.buttons[5].onClick.AddListener(abilities.Slot6);
        for (int k = 0; k < 10; k++)
        {
            // A fresh copy of k for each pass, so each lambda keeps its own index (0 to 9).
            // Capturing the loop variable itself would leave every lambda seeing 10 once the loop
            // ends.
            int button = k;
            panelButtons[0][k].GetComponent<Button>().onClick.AddListener(() => abilities.Panel1Button(button));
            panelButtons[1][k].GetComponent<Button>().onClick.AddListener(() => abilities.Panel2Button(button));
            panelButtons[2][k].GetComponent<Button>().onClick.AddListener(() => abilities.Panel3Button(button));
            panelButtons[3][k].GetComponent<Button>().onClick.AddListener(() => abilities.Panel4Button(button));
            panelButtons[4][k].GetComponent<Button>().onClick.AddListener(() => abilities.Panel5Button(button));
            panelButtons[5][k].GetComponent<Button>().onClick.AddListener(() => abilities.Panel6Button(button));
        }
    }
}
