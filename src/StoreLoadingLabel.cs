/*
 * Shows the store manager's message only while the menu is loading.
 */
using UnityEngine;

public class StoreLoadingLabel : MenuControl
{
    public GUIStyle Style;
    public Rect Position;

    public override void Draw()
    {
        if (!Menu.Loading)
        {
            return;
        }

        GUI.Label(Position, StoreManager.Instance.Message, Style);
    }
}
