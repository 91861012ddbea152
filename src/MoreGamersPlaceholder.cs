/*
 * Requests a cross-promotion banner when its screen is shown and, once the listener holds a banner
 * texture, draws it as a button that opens the listener's URL.
 */
using UnityEngine;

public class MoreGamersPlaceholder : MenuControl
{
    public Rect Position;
    public GUIStyle Style;

    /// <summary>
    /// The ad manager flags choose square or rectangular size; no request is made when banners are
    /// off.
    /// </summary>
    public override void Show()
    {
        if (AdManager.Instance.MoreGamersBanners)
        {
            if (AdManager.Instance.MoreGamersSquare)
            {
                MG.Utils.Singleton<MoreGamers>.Instance.banner(MG.Enums.BannerSize.Square);
            }
            else
            {
                MG.Utils.Singleton<MoreGamers>.Instance.banner(MG.Enums.BannerSize.Rect);
            }
        }
    }

    public override void Draw()
    {
        // Nothing is drawn until the listener holds a texture.
        if (MoreGamersListener.Instance.m_bannerTexture == null) { return; }
        
        // Normal and active states both get the banner, so the image stays the same while pressed.
        Style.normal.background = MoreGamersListener.Instance.m_bannerTexture;
        Style.active.background = MoreGamersListener.Instance.m_bannerTexture;

        // Clicks are ignored while the menu is loading.
        if (GUI.Button(Position, string.Empty, Style) && !Menu.Loading)
        {
            AnalyticsManager.Instance.MoreGamersClick("http://games-portal.example");
            SoundManager.Instance.PlayClick();

            Application.OpenURL(MoreGamersListener.Instance.m_URLToOpen);
        }
    }
}
