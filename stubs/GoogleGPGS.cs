// Stand-in for the GoogleGPGS leaderboard plug-in: the service is not rebuilt. It keeps the best
// score of each leaderboard id in memory and writes that score to the output when a board is shown.
using System;
using System.Collections.Generic;

public class GoogleGPGS
{
    static readonly GoogleGPGS instance = new GoogleGPGS();
    readonly Dictionary<string, long> best = new Dictionary<string, long>();

    public static GoogleGPGS Instance() => instance;

    public void SubmitScore(string leaderboardId, long score)
    {
        if (!best.TryGetValue(leaderboardId, out long old) || score > old)
            best[leaderboardId] = score;
    }

    public void ShowLeaderboard(string leaderboardId)
    {
        best.TryGetValue(leaderboardId, out long score);
        Console.WriteLine("Leaderboard " + leaderboardId + ": best " + score);
    }
}
