/*
 * Draws a title and a column of player names from the score manager, one row for each name.
 */
using UnityEngine;

public class ViewLeaderboardPlayers : MenuControl
{
    public GUIStyle TitleStyle;
    public Rect TitlePosition;
    public string Title;

    public GUIStyle PlayerStyle;
    public Rect PlayerPosition;
    public float PlayerTextHeight;

    public override void Draw()
    {
        GUI.Label(TitlePosition, Title, TitleStyle);
        
        float playersY = PlayerPosition.y;
        
        for (int i = 0; i < ScoreManager.Instance.Players.Count; i++)
        {
            GUI.Label(new Rect(PlayerPosition.x, playersY, 0, 0), ScoreManager.Instance.Players[i], PlayerStyle);
            // Rows step down by PlayerTextHeight; with 30 they sit at y, y+30, y+60.
            playersY += PlayerTextHeight;
        }
    }
}
