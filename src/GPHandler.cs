using UnityEngine;

/// <summary>
/// Reports leaderboard scores and unlocked achievements to Play Games through the Social API.
/// </summary>
public class GPHandler : MonoBehaviour
{
    private static GPHandler _instance;
    public static GPHandler Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<GPHandler>();
            }
            return _instance;
        }
    }

    private void Awake()
    {
        if (_instance)
        {
            Destroy(gameObject);
        }
        else
        {
            _instance = this;
        }
        DontDestroyOnLoad(gameObject);
    }

    public void UpdateLeaderboard(long score, string leaderboardId)
    {
        Social.ReportScore(score, leaderboardId, (bool success) =>
        {
        });
    }

    // Progress 100 unlocks the achievement.
    public void UpdateAchievement(string achievementId)
    {
        Social.ReportProgress(achievementId, 100.0, (bool success) =>
        {
        });
    }
}
