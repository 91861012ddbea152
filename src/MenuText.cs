/*
 * Draws its multiline text at LabelPosition shifted by X and Y.
 */
using UnityEngine;

public class MenuText : MenuControl
{
    public float X, Y, Width, Height, Margin;
    public GUIStyle LabelStyle;
    public Rect LabelPosition;
    
    [Multiline]
    public string text;

    public override void Draw()
    {
        // Multiplying by zero leaves _y equal to Y; Height and Margin have no effect here.
        float _y = Y + (Height + Margin) * 0;
        GUI.Label(new Rect(X + LabelPosition.x, _y + LabelPosition.y, LabelPosition.width, LabelPosition.height), text, LabelStyle);
    }
}
