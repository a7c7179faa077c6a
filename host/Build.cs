using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// What the scene builders share: objects made and wired as the Inspector would.
/// </summary>
public static class Build
{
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
}
