/*
 * Keeps the garage Resume button disabled until GameInfo asks for the garage; it then enables
 * Resume, clears the request so this runs once, points the camera at the selected car and opens
 * Garage.
 */
using UnityEngine;

/// Initial show of the main menu.
public class ShowMenu : MonoBehaviour
{ 
	void Start ()
	{
		transform.FindChild("Garage").FindChild("Resume").GetComponent<GarageResumeButton>().enabled = false;
	}
	
	void LateUpdate () 
	{
		if(GameInfo.Instance.ShowGarage)
		{
			transform.FindChild("Garage").FindChild("Resume").GetComponent<GarageResumeButton>().enabled = true;
			GameInfo.Instance.ShowGarage = false;
			
			MenuCamera.Instance.SwitchToGarage(GameInfo.Instance.SelectedCarIndex);
			
            GetComponent<Menu>().Activate("Garage");
		}
	}
}
