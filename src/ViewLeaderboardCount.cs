/*
 * Draws a title and a column of leaderboard positions from the score manager, one row for each
 * entry.
 */
using UnityEngine;

public class ViewLeaderboardCount : MenuControl
{
    public GUIStyle TitleStyle;
    public Rect TitlePosition;
    public string Title;

    public GUIStyle CountStyle;
    public Rect CountPosition;
    public float CountTextHeight;

    public override void Draw()
    {
        GUI.Label(TitlePosition, Title, TitleStyle);

        float countY = CountPosition.y;

        for (int i = 0; i < ScoreManager.Instance.Positions.Count; i++)
        {
            GUI.Label(new Rect(CountPosition.x, countY, 0, 0), ScoreManager.Instance.Positions[i].ToString(), CountStyle);
            // Rows step down by CountTextHeight; with 30 they sit at y, y+30, y+60.
            countY += CountTextHeight;
        }
    }
}
