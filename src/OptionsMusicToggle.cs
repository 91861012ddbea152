/*
 * Mirrors the music manager's On flag in a toggle, playing a click only on frames where the user
 * changes it.
 */
using UnityEngine;

/// Options music toggle.
public class OptionsMusicToggle : MenuControl
{
    public GUIStyle Style;
    public Rect Position;

    public string Text;

    public override void Draw()
    {
        bool on = GUI.Toggle(Position, MusicManager.Instance.On, Text, Style);

        if (MusicManager.Instance.On != on)
        {
            SoundManager.Instance.PlayClick();
        }

        MusicManager.Instance.On = on;
    }
}
