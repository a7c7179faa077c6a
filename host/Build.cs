using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// What the scene builders share: objects made and wired as the Inspector would.
/// </summary>
public static class Build
{
    /// <summary>
    /// The ability buttons in ability order (slotAbility 1 to 10), and the ship's method each runs.
    /// </summary>
    static readonly string[] AbilityNames =
    {
        "SBeam", "Shield", "Mine", "SBullet", "BlueBomb", "BlueBeam", "Rockets", "FrontShield", "YellowBomb", "WhiteBomb"
    };
    static readonly string[] AbilityMethods =
    {
        "SBeam", "Shield", "Mine", "SBullet", "BlueBomb", "BlueBeam", "Rockets", "FrontShield", "YellowBomd", "WhiteBomb"
    };

    /// <summary>
    /// The language buttons, in Languages' order (0 to 12).
    /// </summary>
    static readonly string[] LanguageNames =
    {
        "English", "French", "Japanese", "Dutch", "Korean", "Spanish", "Italian", "Russian",
        "Portuguese", "Hindi", "Turkish", "Chinese", "Arabic"
    };

    /// <summary>
    /// Sets a field as the Inspector would, private serialized ones included.
    /// </summary>
    public static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .SetValue(target, value);
    }

    /// <summary>
    /// A new object under parent (none: a root), with a tag when one is given.
    /// </summary>
    public static GameObject Obj(string name, GameObject parent = null, string tag = null)
    {
        GameObject obj = new GameObject(name);
        if (parent != null)
            obj.transform.SetParent(parent.transform, false);
        if (tag != null)
            obj.tag = tag;
        return obj;
    }

    /// <summary>
    /// A new object under parent carrying a T.
    /// </summary>
    public static T Add<T>(string name, GameObject parent = null, string tag = null) where T : Component
    {
        return Obj(name, parent, tag).AddComponent<T>();
    }

    /// <summary>
    /// A label: a Text with that string.
    /// </summary>
    public static Text Text(string name, GameObject parent, string text = "")
    {
        Text label = Add<Text>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>
    /// A button whose onClick runs click.
    /// </summary>
    public static Button Button(string name, GameObject parent, UnityAction click)
    {
        Button button = Add<Button>(name, parent);
        button.gameObject.AddComponent<Image>();
        if (click != null)
            button.onClick.AddListener(click);
        return button;
    }

    /// <summary>
    /// A new object kept out of the scene, for Instantiate to copy.
    /// </summary>
    public static GameObject Prefab(string name, string tag = null)
    {
        GameObject prefab = Engine.Prefab(name);
        if (tag != null)
            prefab.tag = tag;
        return prefab;
    }

    /// <summary>
    /// A translated label: Text, ArabicText and Languages, named as Languages knows it.
    /// </summary>
    public static Text Label(string name, GameObject parent, string text)
    {
        Text label = Text(name, parent, text);
        label.gameObject.AddComponent<ArabicText>();
        label.gameObject.AddComponent<Languages>();
        return label;
    }

    /// <summary>
    /// A button that carries its own translated label (Text, ArabicText, Languages), so the name
    /// that Languages knows is also the name to click.
    /// </summary>
    public static Button LabelButton(string name, GameObject parent, UnityAction click, string text)
    {
        Button button = Button(name, parent, click);
        button.gameObject.AddComponent<Text>().text = text;
        button.gameObject.AddComponent<ArabicText>();
        button.gameObject.AddComponent<Languages>();
        return button;
    }

    /// <summary>
    /// The ten ability buttons of a level's or the match's controller (its button1 to button10,
    /// button1Text to button10Text and button1Pos to button6Pos), off screen until its Start moves
    /// the equipped ones onto their slots' placeholders; each runs the ship's ability and the
    /// controller's cooldown (ButtonNTimer), shown on its Timer child.
    /// </summary>
    public static Button[] AbilityButtons(GameObject canvas, MonoBehaviour game, MonoBehaviour ship)
    {
        Button[] buttons = new Button[10];
        for (int i = 0; i < 10; i++)
        {
            string n = (i + 1).ToString();
            buttons[i] = Button(AbilityNames[i], canvas, Call(ship, AbilityMethods[i]));
            buttons[i].onClick.AddListener(Call(game, "Button" + n + "Timer"));
            buttons[i].transform.position = new Vector3(0, -20f);
            buttons[i].gameObject.AddComponent<EventTrigger>();
            GameObject timer = Text("Timer", buttons[i].gameObject).gameObject;
            timer.SetActive(false);
            Set(game, "button" + n, buttons[i]);
            Set(game, "button" + n + "Text", timer);
        }
        // The slots' placeholders along the bottom, shown by Start when a slot is open and empty.
        for (int i = 0; i < 6; i++)
        {
            GameObject place = Obj("Pos" + (i + 1), canvas);
            place.AddComponent<Image>();
            place.transform.position = new Vector3(-2.5f + i, -4.5f);
            place.SetActive(false);
            Set(game, "button" + (i + 1) + "Pos", place);
        }
        return buttons;
    }

    static UnityAction Call(object target, string method)
    {
        return (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, method);
    }

    /// <summary>
    /// A button that is tapped (click) and held (its EventTrigger's pointer-down and pointer-up).
    /// </summary>
    public static Button HeldButton(string name, GameObject parent, UnityAction click, UnityAction down, UnityAction up)
    {
        Button button = Button(name, parent, click);
        EventTrigger trigger = button.gameObject.AddComponent<EventTrigger>();
        trigger.triggers.Add(Entry(EventTriggerType.PointerDown, down));
        trigger.triggers.Add(Entry(EventTriggerType.PointerUp, up));
        return button;
    }

    static EventTrigger.Entry Entry(EventTriggerType type, UnityAction action)
    {
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = type;
        entry.callback.AddListener(data => action());
        return entry;
    }

    /// <summary>
    /// A language panel: a button a language, each saving its index through Languages.SetLanguage.
    /// </summary>
    public static GameObject LanguagePanel(string name, GameObject parent)
    {
        GameObject panel = Obj(name, parent);
        Languages languages = panel.AddComponent<Languages>();
        for (int i = 0; i < LanguageNames.Length; i++)
        {
            int language = i;
            Button(LanguageNames[i], panel, () => languages.SetLanguage(language));
        }
        return panel;
    }
}
