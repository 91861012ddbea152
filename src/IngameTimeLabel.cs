/*
 * Shows the remaining time; at ten seconds or less it switches to the low style and blinks in
 * half-second phases, playing a coin sound each time the text reappears.
 */
using UnityEngine;

public class IngameTimeLabel : MenuControl
{
    public GUIStyle Style;
    public GUIStyle StyleLow;
    public Rect Position;
    public string Suffix;

    float blinkTime = 0.0f;
    float nextBlink = 0.0f;
    bool on = false;

    /// <summary>
    /// Starting on true makes the first toggle hide the text, and no sound plays on that toggle.
    /// </summary>
    public override void Show()
    {
        on = true;
    }
    
    public override void Draw()
    {
        float remaining = GameManager.Instance.RemainingTime;

        if (remaining <= 10.0f)
        {
            blinkTime += Time.deltaTime;

            if (blinkTime > nextBlink)
            {
                // Both branches give 0.5, so shown and hidden phases last the same.
                nextBlink = blinkTime + (on ? 0.5f : 0.5f);

                if (!on)
                {
                    SoundManager.Instance.PlayCoin();
                }

                on = !on;
            }
            
            if (on)
            {
                GUI.Label(Position, remaining.ToString("#0.0") + Suffix, StyleLow);
            }
            else
            {
                // The empty label still draws with the low style, so only the digits disappear.
                GUI.Label(Position, string.Empty, StyleLow);
            }
        }
        else
        {
            GUI.Label(Position, remaining.ToString("#0.0") + Suffix, Style);
        }
    }

}
