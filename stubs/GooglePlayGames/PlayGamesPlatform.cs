// Stand-in for Google Play Games: it signs in a local player and keeps the achievements and scores
// that it is given, printing them when the game asks to show them. The sign-in service itself is
// not rebuilt.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        private readonly LocalUser user = new LocalUser();

        public static bool DebugLogEnabled;

        public static PlayGamesPlatform Instance { get; private set; }

        /// <summary>
        /// Achievement id to the progress last reported.
        /// </summary>
        public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

        /// <summary>
        /// Leaderboard id to the scores reported, in order.
        /// </summary>
        public readonly Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            Instance = new PlayGamesPlatform();
        }

        /// <summary>
        /// Makes this platform Social's.
        /// </summary>
        public static PlayGamesPlatform Activate()
        {
            if (Instance == null) InitializeInstance(new PlayGamesClientConfiguration());
            UnityEngine.Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser
        {
            get { return user; }
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            achievements[achievementID] = progress;
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!scores.ContainsKey(board)) scores[board] = new List<long>();
            scores[board].Add(score);
            callback(true);
        }

        public void ShowAchievementsUI()
        {
            Console.WriteLine("[Play Games] achievements: " + (achievements.Count == 0 ? "none" : string.Join(", ", achievements)));
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("[Play Games] leaderboards: " + (scores.Count == 0 ? "none" : string.Join(", ", Boards())));
        }

        private IEnumerable<string> Boards()
        {
            foreach (var board in scores)
                yield return board.Key + " " + string.Join(" ", board.Value);
        }

        private class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }

            /// <summary>
            /// Signs in the local player.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(true);
            }
        }
    }
}
