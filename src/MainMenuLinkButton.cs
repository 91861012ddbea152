using UnityEngine;

/// Main menu link button.
public class MainMenuLinkButton : MenuButton
{
    public string Link;
    
    public override void OnClick()
    {
        // Opens the configured link in the system browser.
        Application.OpenURL(Link);
    }
}
