/*
 * In one-on-one games, draws an accent-tinted panel that counts how long the player has stayed
 * ahead of the opponent, with one decimal.
 */
using UnityEngine;

public class IngameOpponentLabel : MenuControl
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
    /// Summed frame times while visible; any frame where the panel is hidden resets it to zero.
    /// </summary>
    float duration = 0; 

    public override void Draw()
    {
        bool visible = GameInfo.Instance.GameType == GameType.OneOnOne;
        // Visible only while the player's z position is strictly greater than the opponent's, so
        // equal positions hide the panel and restart the count.
        visible &= Car.PlayerInstance.transform.position.z > Car.OpponentInstance.transform.position.z;

        if (!visible)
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
