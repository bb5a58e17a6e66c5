// Stand-in for the Google Play Games plugin (GooglePlayGames), a sign-in and achievements service that
// is not rebuilt: it signs nobody in and prints every report and "show" it is given.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static PlayGamesPlatform instance;

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            instance = new PlayGamesPlatform();
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = instance ??= new PlayGamesPlatform();
            return instance;
        }

        public ILocalUser localUser => this;

        public void Authenticate(Action<bool> callback)
        {
            Console.WriteLine("PlayGames sign-in: nobody signed in");
            callback(false);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("PlayGames progress " + achievementID + " " + progress);
            callback(false);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("PlayGames score " + board + " " + score);
            callback(false);
        }

        public void ShowAchievementsUI() => Console.WriteLine("PlayGames show achievements");

        public void ShowLeaderboardUI() => Console.WriteLine("PlayGames show leaderboards");
    }
}
