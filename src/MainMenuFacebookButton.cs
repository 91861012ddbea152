/*
 * Main menu button that asks the hosting web page to open a share dialog, and stops drawing once
 * the facebook preference is positive.
 */
using UnityEngine;

/// Main menu Facebook button
public class MainMenuFacebookButton : MenuButton
{
    [Header ("Facebook (Android)")]
    public string AndroidLink;
    public string iOSLink;
    public string AndroidName;
    public string AndroidCaption;
	public string AndroidDescription;
	public string PictureUrl;

    [Header ("Facebook (Web)")]
    public string WebLink;

	public override void OnDraw()
	{
        // The key defaults to 0, so the button shows until a positive value is stored there.
        bool shared = PlayerPrefs.GetInt("facebook", 0) > 0;

        if (shared)
        {
            return;
        }

        base.OnDraw();
    }

	public override void OnClick()
    {
        // WebLink is URL-escaped and passed as the single argument to the page's share function.
        Application.ExternalCall("share", WWW.EscapeURL(WebLink));
	}
    
    private void FacebookManager_shareDialogSucceededEvent(System.Collections.Generic.Dictionary<string, object> obj)
    {
        
    }
}
