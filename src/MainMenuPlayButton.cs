/*
 * Plays a door sound, turns the menu camera to the current garage car, then opens the Garage
 * screen.
 */
using UnityEngine;

/// Main menu play button.
public class MainMenuPlayButton : MenuButton
{
    public override void OnClick()
    {
        SoundManager.Instance.PlayDoorOpen();
     
		MenuCamera.Instance.SwitchToGarage(Garage.Instance.CurrentCarIndex);
		
		Menu.Activate("Garage");
    }
}
