/*
 * Button that restarts the current game through the game manager.
 */
using UnityEngine;

/// Pause restart button.
public class PauseRestartButton : MenuButton
{
    public override void OnClick()
    {
        GameManager.Instance.Restart();
    }
}
