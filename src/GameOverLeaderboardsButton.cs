using UnityEngine;

/// Game over leaderboards button.
public class GameOverLeaderboardsButton : MenuButton
{
    /// <summary>
    /// The round's score, set by GameManager.Over.
    /// </summary>
    public static int Score;

    public override void OnClick()
    {
        // Submits the score, then shows the leaderboard with it.
        ScoreManager.Instance.Submit(Score);
        AnalyticsManager.Instance.OnSubmittedScores();

        Menu.Activate("View Leaderboard");
    }
}
