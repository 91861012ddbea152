// Stand-in for the online leaderboard service: it keeps each player's best score in memory. The
// player's name comes from the environment setting PLAYER_NAME ("Player" when it is unset).
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public static class LeaderboardService
{
    static readonly Dictionary<string, int> best = new Dictionary<string, int>();

    public static void Submit(int score)
    {
        string player = Environment.GetEnvironmentVariable("PLAYER_NAME") ?? "Player";
        Debug.Log("leaderboard: submit " + player + " " + score);
        int old;
        if (!best.TryGetValue(player, out old) || score > old)
            best[player] = score;
    }

    /// <summary>
    /// The best scores, highest first.
    /// </summary>
    public static List<KeyValuePair<string, int>> Top(int count)
    {
        return best.OrderByDescending(entry => entry.Value).Take(count).ToList();
    }
}
