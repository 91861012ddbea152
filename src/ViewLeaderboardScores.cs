/*
 * Draws a title and a column of scores from the score manager, one row for each score.
 */
using UnityEngine;

public class ViewLeaderboardScores : MenuControl
{
    public GUIStyle TitleStyle;
    public Rect TitlePosition;
    public string Title;

    public GUIStyle ScoreStyle;
    public Rect ScorePosition;
    public float ScoreTextHeight;

    public override void Draw()
    {
        GUI.Label(TitlePosition, Title, TitleStyle);

        float scoresY = ScorePosition.y;

        for (int i = 0; i < ScoreManager.Instance.Scores.Count; i++)
        {
            GUI.Label(new Rect(ScorePosition.x, scoresY, 0, 0), ScoreManager.Instance.Scores[i].ToString(), ScoreStyle);
            // Rows step down by ScoreTextHeight; with 30 they sit at y, y+30, y+60.
            scoresY += ScoreTextHeight;
        }
    }
}
