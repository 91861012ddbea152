/*
 * Button that returns to the Garage screen unless the menu is loading.
 */
using UnityEngine;

public class StoreBackButton : MenuButton
{
    public override void OnClick()
    {
        if (Menu.Loading)
            return;

        Menu.Activate("Garage");
    }
}
