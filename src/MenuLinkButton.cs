/*
 * Button that opens its configured Link with the platform URL handler.
 */
using UnityEngine;

public class MenuLinkButton : MenuButton
{
    public string Link;
    
    public override void OnClick()
    {
        Application.OpenURL(Link);
    }
}
