using UnityEngine;

/// Main menu options button.
public class MainMenuOptionsButton : MenuButton
{
    public override void OnClick()
    {
        // Switches to the options screen.
        Menu.Activate("Options");
    }
}
