/*
 * Shows the loading text only while positions, players and scores are all empty; a single entry in
 * any list hides it.
 */
using UnityEngine;

public class ViewLeaderboardLoading : MenuControl
{
    public GUIStyle Style;
    public Rect Position;
    public string Text;

    public override void Draw()
    {
        if (ScoreManager.Instance.Positions.Count == 0 && ScoreManager.Instance.Players.Count == 0 && ScoreManager.Instance.Scores.Count == 0)
        {
            GUI.Label(Position, Text, Style);
        }
    }
}
