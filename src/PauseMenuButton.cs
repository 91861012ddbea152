using UnityEngine;

/// Pause menu button.
public class PauseMenuButton : MenuButton
{
    public override void OnClick()
    {
        // Leaves the race and queues an interstitial ad to show next.
        GameManager.Instance.Quit();
		// queue interstitial
		AdManager.showInterstitial = true;
    }
}
