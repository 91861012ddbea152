/*
 * Draws tilt and touch toggles that act as a radio pair: each shows whether its type is current,
 * and switching one on makes it the control type.
 */
using UnityEngine;

/// Options controls toggle.
public class OptionsControlsToggle : MenuControl
{
    public GUIStyle TiltStyle;
    public Rect TiltPosition;
    public GUIStyle TouchStyle;
    public Rect TouchPosition;

    public override void Draw()
    {
        bool tilt = GameInfo.Instance.ControlType == PlayerControlType.Tilt;
        bool touch = GameInfo.Instance.ControlType == PlayerControlType.Touch;

        bool tiltChosen = GUI.Toggle(TiltPosition, tilt, string.Empty, TiltStyle);

        // Only an off-to-on change counts, so clicking the selected toggle leaves it selected.
        if (!tilt && tiltChosen)
        {
            GameInfo.Instance.ControlType = PlayerControlType.Tilt;
        }

        bool touchChosen = GUI.Toggle(TouchPosition, touch, string.Empty, TouchStyle);

        if (!touch && touchChosen)
        {
            GameInfo.Instance.ControlType = PlayerControlType.Touch;
        }
    }
}
