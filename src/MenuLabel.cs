using UnityEngine;

/// Text GUI label with style.
public class MenuLabel : MenuControl
{
    public GUIStyle Style;
    public Rect Position;
    public string Text;

    public override void Draw()
    {
        // Draws fixed text with its style.
        GUI.Label(Position, Text, Style);
    }
}
