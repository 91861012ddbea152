// Stand-in for the games portal's API: it keeps the best value submitted to each board and unlocks
// an achievement when the value sent with it reaches the number in its name. It prints what it is
// asked.
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class Kiz10ApiManager
{
    public enum Stat
    {
        EARN,
        OVERTAKE,
        HIGHSPEED,
        TRAVEL,
        OPPOSITE
    }

    public enum Achievement
    {
        EARN500, EARN1000, EARN2000,
        OVERTAKE5, OVERTAKE10, OVERTAKE20,
        HIGHSPEED100, HIGHSPEED200, HIGHSPEED300,
        TRAVEL5, TRAVEL10, TRAVEL15,
        OPPOSITE100, OPPOSITE200, OPPOSITE300
    }

    public static Kiz10ApiManager I = new Kiz10ApiManager();

    /// The best value of each board; the main score board is "SCORE".
    public readonly Dictionary<string, int> Best = new Dictionary<string, int>();

    public readonly HashSet<Achievement> Unlocked = new HashSet<Achievement>();

    public void SubmitScore(int score)
    {
        Submit("SCORE", score);
    }

    public void SubmitScore(Stat stat, int value)
    {
        Submit(stat.ToString(), value);
    }

    void Submit(string board, int value)
    {
        int best;
        if (!Best.TryGetValue(board, out best) || value > best)
            Best[board] = value;
        Debug.Log("portal: " + board + " " + value + " (best " + Best[board] + ")");
    }

    public void UnlockAchievement(Achievement achievement, int value)
    {
        int goal = int.Parse(Regex.Match(achievement.ToString(), "[0-9]+").Value);
        if (value >= goal && Unlocked.Add(achievement))
            Debug.Log("portal: achievement " + achievement + " unlocked");
    }
}
