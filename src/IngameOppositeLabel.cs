/*
 * In two-way games, draws an accent-tinted panel that counts how long the player has driven fully
 * on the negative-x side at or above the minimum speed.
 */
using UnityEngine;

public class IngameOppositeLabel : MenuControl
{
    public Color Accent;

    public GUIStyle PanelStyle;
    public Rect PanelPosition;

    public GUIStyle LabelStyle;
    public Rect LabelPosition;
    public string LabelText;
    
    public GUIStyle ValueStyle;
    public Rect ValuePosition;

    float duration = 0;
    
    public override void Draw()
    {
        bool visible = GameInfo.Instance.GameType == GameType.TwoWay;
        // The car's right edge (x plus half the collider width) must be below zero, so a car
        // straddling x = 0 does not count.
        visible &= Car.PlayerInstance.transform.position.x + Car.PlayerInstance.Model.collider.bounds.extents.x < 0.0f;
        // Written as not-less-than so a speed exactly at the minimum still counts; with minimum
        // 20, speed 20 keeps the panel shown.
        visible &= !(Car.PlayerInstance.Speed < GameManager.Instance.OppositeMinimumSpeed);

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
