/*
 * Button that activates the Main screen.
 */
using UnityEngine;

/// Options back button.
public class OptionsBackButton : MenuButton
{
    public override void OnClick()
    {
        Menu.Activate("Main");
    }
}
