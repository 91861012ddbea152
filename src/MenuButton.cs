/*
 * Base for clickable controls: Draw calls OnDraw, which plays a click and runs OnClick on a press.
 */
using UnityEngine;

/// GUI button with sound effects.
public abstract class MenuButton : MenuControl
{
    public GUIStyle Style;
    public Rect Position;
    public string Text;

    public abstract void OnClick();
    
    public override void Draw()
    {
        OnDraw();
    }

    public virtual void OnDraw()
    {
        // The button still draws while loading; only the click response is suppressed.
        if (GUI.Button(Position, Text, Style) && !Menu.Loading)
        {
            SoundManager.Instance.PlayClick();			
            OnClick();
        }
    }
}
