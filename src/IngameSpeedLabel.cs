/*
 * Shows player speed as forward velocity times the shared factor, three digits: velocity 25 reads
 * 080.
 */
using UnityEngine;

public class IngameSpeedLabel : MenuControl
{
    public GUIStyle Style;
    public Rect Position;
    public string Suffix;

    public override void Draw()
    {
        GUI.Label(Position, (Car.PlayerInstance.rigidbody.velocity.z * Global.SpeedFactor).ToString("000") + Suffix, Style);
    }
}
