/*
 * Draws an empty box whose tint is Color multiplied into the current GUI color, so the screen's
 * accent still applies.
 */
using UnityEngine;

/// Box GUI control.
public class MenuBox : MenuControl
{
    public Color Color;
    public GUIStyle Style;
    public Rect Position;
    
    public override void Draw()
    {
        Color previous = GUI.color;
        GUI.color *= Color;

        GUI.Box(Position, string.Empty, Style);
        GUI.color = previous;
    }
}
