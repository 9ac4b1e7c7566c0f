using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

/// <summary>
/// Login service for leaderboards and
/// achievements through the platform's social service.
/// </summary>
public class PBGPGService : MonoBehaviour
{
    // start automatically when scene loded
    void Start()
    {
        // Runs sign-in on every scene start where this component is active; the result is ignored,
        // so nothing here waits for or retries authentication.
        SignInUser();
    }

    // Sign-in the local user
    public void SignInUser()
    {
        Social.localUser.Authenticate((bool success) =>
        {
        });
    }

    // For already singed user check
    public bool IsAlreadySignedIn()
    {
        // Reflects the platform's current state, so it can read false until the asynchronous
        // Authenticate call has finished.
        return Social.localUser.authenticated;
    }

    // Public function to invoke archivement ui
    public void ShowAchievementsUI()
    {
        Social.ShowAchievementsUI();
    }
    // show leaderboard ui
    public void ShowLeaderBoardUI()
    {
        Social.ShowLeaderboardUI();
    }
}
