/*
 * While the game manager reports highspeed, draws an accent-tinted panel that counts up how many
 * seconds that state has lasted, with one decimal.
 */
using UnityEngine;

public class IngameHighspeedLabel : MenuControl
{
    public Color Accent;

    public GUIStyle PanelStyle;
    public Rect PanelPosition;

    public GUIStyle LabelStyle;
    public Rect LabelPosition;
    public string LabelText;
    
    public GUIStyle ValueStyle;
    public Rect ValuePosition;

    /// <summary>
    /// Seconds summed over consecutive highspeed frames; reset to zero the first frame the state
    /// ends, so each run counts from 0.
    /// </summary>
    float duration = 0;

    public override void Draw()
    {
        if (!GameManager.Instance.IsHighspeed())
        {
            duration = 0;
            return;
        }

        Color previous = GUI.color;
        GUI.color = Accent;

        duration += Time.deltaTime;

        GUI.Box(PanelPosition, string.Empty, PanelStyle);

        GUI.Label(LabelPosition, LabelText, LabelStyle);
        GUI.Label(ValuePosition, duration.ToString("#0.0") + " s", ValueStyle);
        
        GUI.color = previous;
    }
}
