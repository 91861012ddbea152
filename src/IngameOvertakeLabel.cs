/*
 * Flashes a panel with the game manager's overtake count for ShowDuration seconds after each
 * change to that count.
 */
using UnityEngine;

public class IngameOvertakeLabel : MenuControl
{
    public Color Accent;

    public GUIStyle PanelStyle;
    public Rect PanelPosition;

    public GUIStyle LabelStyle;
    public Rect LabelPosition;
    public string LabelText;

    public GUIStyle ValueStyle;
    public Rect ValuePosition;

    public float ShowDuration;

    float visibleTime = 0;
    int lastFrameOvertakes;
    int overtakes;

    public override void Draw()
    {
        // Comparing against last frame's value catches any change, including a drop; the first
        // Draw compares against 0, so a nonzero starting count also shows the panel.
        lastFrameOvertakes = overtakes;
        overtakes = GameManager.Instance.Overtakes;

        if (lastFrameOvertakes != overtakes)
        {
            // Each change pushes the deadline out; at time 10 with ShowDuration 2 the panel stays
            // until 12.
            visibleTime = Time.time + ShowDuration;
        }

        if (Time.time < visibleTime)
        {
            Color previous = GUI.color;
            GUI.color = Accent;

            GUI.Box(PanelPosition, string.Empty, PanelStyle);

            GUI.Label(LabelPosition, LabelText, LabelStyle);
            GUI.Label(ValuePosition, overtakes.ToString(), ValueStyle);

            GUI.color = previous;
        }
    }
}
