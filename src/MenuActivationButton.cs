using UnityEngine;

/// Activation menu GUI button.
public class MenuActivationButton : MenuButton
{
    public string MenuName;

    public override void OnClick()
    {
        // Activates the screen named in the inspector.
        Menu.Activate(MenuName);
    }
}
