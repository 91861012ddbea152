/*
 * Button that resumes the paused game through the game manager.
 */
using UnityEngine;

/// Pause return button.
public class PauseReturnButton : MenuButton
{
    public override void OnClick()
    {
        GameManager.Instance.Unpause();
    }
}
