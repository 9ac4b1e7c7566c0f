// Stand-in for the Play Games sign-in service behind Unity's Social API: signing in always
// succeeds, and scores and achievement progress are kept only while the local user is signed in.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        private static LocalUser s_LocalUser = new LocalUser();
        private static readonly Dictionary<string, long> s_Scores = new Dictionary<string, long>();
        private static readonly Dictionary<string, double> s_Achievements = new Dictionary<string, double>();

        public static ILocalUser localUser { get { return s_LocalUser; } }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (s_LocalUser.authenticated)
            {
                s_Scores[board] = score;
            }
            callback(s_LocalUser.authenticated);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (s_LocalUser.authenticated)
            {
                s_Achievements[achievementID] = progress;
            }
            callback(s_LocalUser.authenticated);
        }

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("[leaderboards]");
            foreach (KeyValuePair<string, long> score in s_Scores)
            {
                Console.WriteLine("  " + score.Key + ": " + score.Value);
            }
        }

        public static void ShowAchievementsUI()
        {
            Console.WriteLine("[achievements]");
            foreach (KeyValuePair<string, double> achievement in s_Achievements)
            {
                Console.WriteLine("  " + achievement.Key + ": " + achievement.Value + "%");
            }
        }

        internal static void Reset()
        {
            s_LocalUser = new LocalUser();
            s_Scores.Clear();
            s_Achievements.Clear();
        }

        private class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(true);
            }
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform
    {
    }
}
