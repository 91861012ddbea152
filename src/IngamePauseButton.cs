/*
 * Button that pauses the running game through the game manager.
 */
using UnityEngine;

public class IngamePauseButton : MenuButton
{
	public override void OnClick()
	{
		GameManager.Instance.Pause();
	}
}
