/*
 * Button that returns from the exit screen to the remembered menu.
 */
using UnityEngine;

public class MenuExitBackButton : MenuButton
{
	public override void OnClick()
	{
		AndroidNativeBackButton.Instance.GoBack();
	}
}
