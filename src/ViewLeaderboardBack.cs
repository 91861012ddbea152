/*
 * Button that returns to the Choose Leaderboard screen.
 */
using UnityEngine;

/// Leaderboard back button.
public class ViewLeaderboardBack : MenuButton
{
    public override void OnClick()
    {
        Menu.Activate("Choose Leaderboard");
    }
}
