using UnityEngine;

/// Exit menu GUI button.
public class MenuExitButton : MenuButton
{
    public override void OnClick()
    {
        // Quits the application. Has no effect in the editor or web player.
        Application.Quit();
    }
}
