// Stand-in for the sign-in and leaderboard service that GameOverPage uses (GameServices,
// LeaderboardNames, GameServicesError). It keeps everything in memory: LogIn always signs in,
// and each leaderboard keeps the best score submitted to it. Tests start afresh by setting
// Instance to a new GameServices.
using System;
using System.Collections.Generic;

public enum LeaderboardNames
{
    HighScores = 0
}

public enum GameServicesError
{
    None,
    NotLoggedIn
}

public class GameServices
{
    public static GameServices Instance = new GameServices();

    private bool loggedIn;
    private readonly Dictionary<LeaderboardNames, long> bestScores = new Dictionary<LeaderboardNames, long>();

    public bool IsLoggedIn()
    {
        return loggedIn;
    }

    public void LogIn(Action<bool> completeMethod)
    {
        loggedIn = true;
        completeMethod(true);
    }

    public void SubmitScore(long score, LeaderboardNames leaderboard, Action<bool, GameServicesError> completeMethod)
    {
        if (!loggedIn)
        {
            completeMethod(false, GameServicesError.NotLoggedIn);
            return;
        }
        if (!bestScores.ContainsKey(leaderboard) || score > bestScores[leaderboard])
        {
            bestScores[leaderboard] = score;
        }
        completeMethod(true, GameServicesError.None);
    }

    public void GetPlayerScore(LeaderboardNames leaderboard, Action<long> completeMethod)
    {
        completeMethod(bestScores.TryGetValue(leaderboard, out long score) ? score : 0);
    }
}
