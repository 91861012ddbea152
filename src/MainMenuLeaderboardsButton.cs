/*
 * Main menu button that switches to the screen named Choose Leaderboard.
 */
using UnityEngine;

/// Main menu leaderboards button.
public class MainMenuLeaderboardsButton : MenuButton
{
    public override void OnClick()
	{
        Menu.Activate("Choose Leaderboard");
	}
	
	void onAuthentificationSucceeded(string obj)
	{
		
	}
}
