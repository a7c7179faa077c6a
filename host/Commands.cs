using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The typed commands of the host, one a line: click, hold, release, wait, axis, tilt, key, net,
/// show, scene and quit. After each command but show, wait and quit, one frame runs. An unknown
/// command or name prints an error line and changes nothing.
/// </summary>
public static class Commands
{
    /// <summary>
    /// Runs one command line and returns what it prints, or null. quit sets ended.
    /// </summary>
    public static string Run(string line, ref bool ended)
    {
        line = (line ?? "").Trim();
        if (line.Length == 0)
            return null;
        int space = line.IndexOf(' ');
        string verb = space < 0 ? line : line.Substring(0, space);
        // Object names may hold spaces ("Main Menu"), so the name is the rest of the line.
        string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
        string[] args = rest.Length == 0 ? new string[0] : rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // What the command's own step printed (an exception the game threw), shown after the frame.
        string error = null;

        switch (verb)
        {
            case "click":
                Button button = Find<Button>(rest);
                if (button == null || !button.interactable)
                    return "error: no active, interactable button " + rest;
                error = Guard(() => button.onClick.Invoke());
                break;
            case "hold":
            case "release":
                EventTrigger trigger = Find<EventTrigger>(rest);
                if (trigger == null)
                    return "error: no active held button " + rest;
                error = Guard(() => Trigger(trigger, verb == "hold" ? EventTriggerType.PointerDown : EventTriggerType.PointerUp));
                break;
            case "wait":
                float seconds;
                if (args.Length != 1 || !TryNumber(args[0], out seconds) || seconds < 0)
                    return "error: wait SECONDS";
                return Guard(() => Engine.Run(seconds));
            case "axis":
                float value;
                if (args.Length != 2 || !TryNumber(args[1], out value))
                    return "error: axis NAME VALUE";
                Engine.SetAxis(args[0], value);
                break;
            case "tilt":
                float x, y;
                if (args.Length != 2 || !TryNumber(args[0], out x) || !TryNumber(args[1], out y))
                    return "error: tilt X Y";
                Engine.Tilt(x, y);
                break;
            case "key":
                if (args.Length != 2 || (args[1] != "down" && args[1] != "up"))
                    return "error: key NAME down|up";
                if (Array.IndexOf(Keys, args[0]) < 0)
                    return "error: no key " + args[0] + " (" + string.Join(", ", Keys) + ")";
                Engine.SetKey(args[0], args[1] == "down");
                break;
            case "net":
                if (rest != "on" && rest != "off")
                    return "error: net on|off";
                Engine.Online = rest == "on";
                break;
            case "show":
                return Show();
            case "scene":
                if (rest.Length == 0)
                    return "error: scene NAME";
                if (Array.IndexOf(Scenes, rest) < 0)
                    return "error: no scene " + rest + " (" + string.Join(", ", Scenes) + ")";
                error = Guard(() => Engine.LoadScene(rest));
                break;
            case "quit":
                ended = true;
                return null;
            default:
                return "error: unknown command " + verb
                    + " (click, hold, release, wait, axis, tilt, key, net, show, scene, quit)";
        }
        string frame = Guard(Engine.Frame);
        return error ?? frame;
    }

    /// <summary>
    /// The scenes the host registers.
    /// </summary>
    static readonly string[] Scenes =
    {
        "MainMenu", "ControllerSelect", "Store", "Test", "level1", "level2", "SideView",
        "ControllerSelectMultiPlayer", "MultiMenu", "Room"
    };

    /// <summary>
    /// The keys the engine knows, by Unity's key names.
    /// </summary>
    static readonly string[] Keys = { "up", "down", "left", "right", "space" };

    /// <summary>
    /// The enabled T on an active object of that name (the first in creation order), or null.
    /// </summary>
    static T Find<T>(string name) where T : Behaviour
    {
        foreach (GameObject obj in Engine.Objects)
        {
            if (obj == null || obj.name != name || !obj.activeInHierarchy)
                continue;
            T component = obj.GetComponent<T>();
            if (component != null && component.enabled)
                return component;
        }
        return null;
    }

    /// <summary>
    /// Runs the trigger's entries for that pointer event.
    /// </summary>
    static void Trigger(EventTrigger trigger, EventTriggerType type)
    {
        foreach (EventTrigger.Entry entry in new List<EventTrigger.Entry>(trigger.triggers))
        {
            if (entry.eventID == type)
                entry.callback.Invoke(new BaseEventData(null));
        }
    }

    /// <summary>
    /// The active scene, then each active object with its text, slider value or position, as a
    /// tree (children under their parent, two spaces deeper).
    /// </summary>
    static string Show()
    {
        StringBuilder output = new StringBuilder("scene " + Engine.ActiveScene);
        foreach (GameObject obj in new List<GameObject>(Engine.Objects))
        {
            if (obj != null && obj.transform.parent == null)
                Show(obj.transform, "", output);
        }
        return output.ToString();
    }

    static void Show(Transform transform, string indent, StringBuilder output)
    {
        GameObject obj = transform.gameObject;
        if (!obj.activeSelf)
            return;
        output.Append('\n').Append(indent).Append(obj.name);
        Text text = obj.GetComponent<Text>();
        Slider slider = obj.GetComponent<Slider>();
        if (text != null)
            output.Append(": ").Append(Short(text.text));
        else if (slider != null)
            output.Append(" = ").Append(Number(slider.value));
        else
        {
            Vector3 position = transform.position;
            if (position.x != 0 || position.y != 0)
                output.Append(" at (").Append(Number(position.x)).Append(", ").Append(Number(position.y)).Append(')');
        }
        Button button = obj.GetComponent<Button>();
        if (button != null && !button.interactable)
            output.Append(" [disabled]");
        for (int i = 0; i < transform.childCount; i++)
            Show(transform.GetChild(i), indent + "  ", output);
    }

    /// <summary>
    /// A text on one line, long ones cut.
    /// </summary>
    static string Short(string text)
    {
        text = (text ?? "").Replace("\n", " ");
        return text.Length > 80 ? text.Substring(0, 77) + "..." : text;
    }

    static string Number(float value)
    {
        return Math.Round(value, 2).ToString(CultureInfo.InvariantCulture);
    }

    static bool TryNumber(string text, out float value)
    {
        return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    /// <summary>
    /// Runs the game's code; an exception it throws is printed, as Unity's console logs it, and the
    /// host goes on.
    /// </summary>
    static string Guard(Action action)
    {
        try
        {
            action();
            return null;
        }
        catch (Exception e)
        {
            return e.GetType().Name + ": " + e.Message;
        }
    }
}
