// Stand-in for the Android Native plugin's Play Games client: achievements and leaderboards, answered only while signed in.
using System.Collections.Generic;

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
    /// <summary>Achievement ids unlocked while signed in, in order.</summary>
    public static readonly List<string> UnlockedAchievements = new List<string>();

    /// <summary>Scores submitted while signed in, in order, as leaderboard id and score.</summary>
    public static readonly List<KeyValuePair<string, long>> SubmittedScores = new List<KeyValuePair<string, long>>();

    public static int AchievementsUIShown;
    public static int LeaderBoardsUIShown;

    static bool SignedIn
    {
        get { return GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED; }
    }

    public void UnlockAchievementById(string achievementId)
    {
        if (SignedIn)
            UnlockedAchievements.Add(achievementId);
    }

    public void SubmitScoreById(string leaderboardId, long score)
    {
        if (SignedIn)
            SubmittedScores.Add(new KeyValuePair<string, long>(leaderboardId, score));
    }

    public void ShowAchievementsUI()
    {
        if (SignedIn)
            AchievementsUIShown++;
    }

    public void ShowLeaderBoardsUI()
    {
        if (SignedIn)
            LeaderBoardsUIShown++;
    }

    public static void Reset()
    {
        UnlockedAchievements.Clear();
        SubmittedScores.Clear();
        AchievementsUIShown = 0;
        LeaderBoardsUIShown = 0;
    }
}
