// Stand-in for the Google Play Games plugin's platform (GooglePlayGames, GooglePlayGames.BasicApi): signs in a local player (id from the setting "PlayGames.PlayerId"; the setting "PlayGames.SignIn" = "fail" makes sign-in fail), records achievements in Application.persistentDataPath/playgames/achievements.json and lists every achievement the game defines (GPGSIds), and keeps saved games in files. Callbacks answer at once. A reset world starts signed out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        internal bool savedGames;

        public class Builder
        {
            bool savedGames;

            public Builder EnableSavedGames()
            {
                savedGames = true;
                return this;
            }

            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration { savedGames = savedGames };
            }
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;
        PlayGamesClientConfiguration config;
        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        readonly SavedGameClient savedGame;

        PlayGamesPlatform()
        {
            savedGame = new SavedGameClient(() => user.authenticated);
        }

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get { return instance ?? (instance = new PlayGamesPlatform()); }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            Instance.config = configuration;
        }

        // Makes this platform the one behind UnityEngine.Social.
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser
        {
            get { return user; }
        }

        // Null unless the configuration enabled saved games.
        public ISavedGameClient SavedGame
        {
            get { return config.savedGames ? savedGame : null; }
        }

        public bool IsAuthenticated()
        {
            return user.authenticated;
        }

        public string GetUserId()
        {
            return user.id;
        }

        public void SignOut()
        {
            user.SignOut();
        }

        static string AchievementsFile
        {
            get { return Path.Combine(Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "playgames")).FullName, "achievements.json"); }
        }

        static Dictionary<string, double> Recorded()
        {
            string file = AchievementsFile;
            return File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, double>>(File.ReadAllText(file)) : new Dictionary<string, double>();
        }

        // Progress in percent only rises; 100 completes the achievement. False when signed out.
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = user.authenticated && !string.IsNullOrEmpty(achievementID);
            if (ok)
            {
                Dictionary<string, double> all = Recorded();
                double old;
                all.TryGetValue(achievementID, out old);
                all[achievementID] = Math.Max(old, progress);
                File.WriteAllText(AchievementsFile, JsonSerializer.Serialize(all));
            }
            if (callback != null)
                callback(ok);
        }

        // Every achievement the game defines (the ids of GPGSIds, as the game's Play Games console holds them) with its
        // recorded progress, or none; nothing when signed out.
        public void LoadAchievements(Action<IAchievement[]> callback)
        {
            Dictionary<string, double> recorded = Recorded();
            IEnumerable<string> defined = typeof(GPGSIds).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral).Select(f => (string)f.GetRawConstantValue());
            IAchievement[] list = user.authenticated
                ? defined.Union(recorded.Keys).Select(id => (IAchievement)new PlayGamesAchievement(id, recorded.GetValueOrDefault(id))).ToArray()
                : new IAchievement[0];
            if (callback != null)
                callback(list);
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("Play Games: achievements UI");
        }
    }

    internal class PlayGamesLocalUser : ILocalUser
    {
        GameObject session; // destroyed with the world, so a reset world is signed out

        public bool authenticated
        {
            get { return session != null; }
        }

        // "0" when signed out, like the engine's own local user.
        public string id
        {
            get { return authenticated ? EngineHost.Setting("PlayGames.PlayerId", "local-player") : "0"; }
        }

        public string userName
        {
            get { return id; }
        }

        public void Authenticate(Action<bool> callback)
        {
            Authenticate((success, message) => callback(success));
        }

        public void Authenticate(Action<bool, string> callback)
        {
            if (EngineHost.Setting("PlayGames.SignIn", "") == "fail")
            {
                Debug.Log("Play Games: sign-in failed");
                callback(false, "Sign-in failed");
                return;
            }
            if (session == null)
            {
                session = new GameObject("[PlayGames]");
                UnityEngine.Object.DontDestroyOnLoad(session);
            }
            Debug.Log("Play Games: signed in " + id);
            callback(true, "");
        }

        internal void SignOut()
        {
            if (session != null)
                UnityEngine.Object.Destroy(session);
            session = null;
        }
    }

    internal class PlayGamesAchievement : IAchievement
    {
        internal PlayGamesAchievement(string id, double percent)
        {
            this.id = id;
            percentCompleted = percent;
        }

        public string id { get; }
        public double percentCompleted { get; }

        public bool completed
        {
            get { return percentCompleted >= 100; }
        }
    }
}
