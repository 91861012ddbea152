/*
 * Mirrors the sound manager's On flag in a toggle, playing a click on frames where the user
 * changes it, before the new value is stored.
 */
using UnityEngine;

/// Options sound toggle.
public class OptionsSoundToggle : MenuControl
{
    public GUIStyle Style;
    public Rect Position;

    public string Text;

    public override void Draw()
    {
        bool on = GUI.Toggle(Position, SoundManager.Instance.On, Text, Style);

        if (SoundManager.Instance.On != on)
        {
            SoundManager.Instance.PlayClick();
        }

        SoundManager.Instance.On = on;
    }
}
