// Stand-in for the MoreGamers cross-promotion network: a banner request hands the listener a blank
// texture of the requested shape and the link that the banner opens.
using UnityEngine;

namespace MG.Utils
{
    public static class Singleton<T> where T : new()
    {
        public static readonly T Instance = new T();
    }
}

namespace MG.Enums
{
    public enum BannerSize
    {
        Square,
        Rect
    }
}

public class MoreGamers
{
    public void banner(MG.Enums.BannerSize size)
    {
        Debug.Log("MoreGamers: banner " + size);
        bool square = size == MG.Enums.BannerSize.Square;
        MoreGamersListener.Instance.m_bannerTexture = square ? new Texture2D(250, 250) : new Texture2D(320, 50);
        MoreGamersListener.Instance.m_URLToOpen = "http://games-portal.example/more?banner=" + size;
    }
}

/// <summary>
/// Receives what the network sends back.
/// </summary>
public class MoreGamersListener
{
    public static MoreGamersListener Instance = new MoreGamersListener();

    public Texture2D m_bannerTexture;
    public string m_URLToOpen;
}
