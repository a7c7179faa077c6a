using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// MainMenu's Save object: tagged "Save", with the menu music (a blank clip) and the
/// lost-connection panel that it shows during play.
/// </summary>
public static class SaveObject
{
    /// <summary>
    /// One panel prefab serves every MainMenu load (a later Save removes itself); made again after
    /// an engine reset.
    /// </summary>
    static GameObject lostConnectionPanel;

    public static GameObject Build()
    {
        Save save = global::Build.Add<Save>("Save", null, "Save");
        AudioSource music = save.gameObject.AddComponent<AudioSource>();
        music.clip = new AudioClip();
        if (lostConnectionPanel == null)
            lostConnectionPanel = LostConnectionPanel();
        save.lostConnectionPanel = lostConnectionPanel;
        return save.gameObject;
    }

    /// <summary>
    /// The panel (LCcheck) with its label and the button that runs LCcheck.Onclick.
    /// </summary>
    static GameObject LostConnectionPanel()
    {
        GameObject panel = global::Build.Prefab("Lost Connection");
        panel.AddComponent<Image>();
        LCcheck check = panel.AddComponent<LCcheck>();
        global::Build.Label("Lc", panel, "Lost Connection... Check Your Internet");
        global::Build.Button("Retry", panel, check.Onclick);
        return panel;
    }
}
