/*
 * Draws the logo centered in the 1280 by 720 virtual space under the center matrix.
 */
using UnityEngine;

public class SplashLogo : MonoBehaviour
{
    public Texture2D Logo;

    private Rect Rect;
    public int width = 500;
    public int height = 211;

    void Start()
    {
        Rect.width = width;
        Rect.height = height;
        // The default 500 by 211 gives x = (1280-500)/2 = 390 and y = (720-211)/2 = 254.5.
        Rect.x = (Menu.VirtualWidth - Rect.width) / 2;
        Rect.y = (Menu.VirtualHeight - Rect.height) / 2;
    }
    
    void OnGUI()
    {
        Menu.SetCenterMatrix();

        if (Logo != null)
        {
            GUI.DrawTexture(Rect, Logo);
        }
    }
}
