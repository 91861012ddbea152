using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The leaderboard's rows, loaded from the leaderboard service on Start and after a submit.
/// </summary>
public class ScoreManager : MonoBehaviour
{
    public static ScoreManager Instance;

    public int Count = 10;

    [HideInInspector]
    public List<int> Positions = new List<int>();
    [HideInInspector]
    public List<string> Players = new List<string>();
    [HideInInspector]
    public List<int> Scores = new List<int>();

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        Load();
    }

    public void Submit(int score)
    {
        LeaderboardService.Submit(score);

        Load();
    }

    void Load()
    {
        Positions.Clear();
        Players.Clear();
        Scores.Clear();

        foreach (var row in LeaderboardService.Top(Count))
        {
            Positions.Add(Positions.Count + 1);
            Players.Add(row.Key);
            Scores.Add(row.Value);
        }
    }
}
