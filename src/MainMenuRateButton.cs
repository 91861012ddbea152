using UnityEngine;

/// Main menu rate button.
public class MainMenuRateButton : MenuButton
{
    public string RateLink;
    
    public override void OnClick()
    {
        // Opens the rating page in the system browser.
        Application.OpenURL(RateLink);
    }
}
