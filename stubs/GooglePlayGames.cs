// A plain stand-in for the Google Play Games plugin for Unity (GooglePlayGames, GooglePlayGames.BasicApi,
// GooglePlayGames.BasicApi.SavedGame): sign-in as a local player, saved games and the leaderboard kept as
// files in the folder GPG_SAVE_DIR names. The real-time match is in GooglePlayGames.Multiplayer.cs.
using System;
using System.IO;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    /// <summary>
    /// The Play Games social platform. Sign-in succeeds unless GPG_SIGNED_OUT=1 (read at each call);
    /// callbacks run at once.
    /// </summary>
    public partial class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;
        bool signedIn;
        readonly PlayGamesLocalUser user;
        readonly SavedGameClient savedGame;

        PlayGamesPlatform()
        {
            user = new PlayGamesLocalUser(this);
            savedGame = new SavedGameClient(this);
        }

        /// <summary>
        /// The platform; made, signed out, on first use.
        /// </summary>
        public static PlayGamesPlatform Instance
        {
            get
            {
                if (instance == null)
                    instance = new PlayGamesPlatform();
                return instance;
            }
        }

        public static bool DebugLogEnabled { get; set; }

        /// <summary>
        /// Replaces Instance with a fresh, signed-out platform.
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            instance = new PlayGamesPlatform();
        }

        /// <summary>
        /// Makes this platform the one Social uses.
        /// </summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser
        {
            get { return user; }
        }

        /// <summary>
        /// Signs in as the local player, or fails when GPG_SIGNED_OUT is 1.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            signedIn = Environment.GetEnvironmentVariable("GPG_SIGNED_OUT") != "1";
            if (DebugLogEnabled)
                Debug.Log("Play Games: sign-in " + (signedIn ? "succeeded" : "failed"));
            if (callback != null)
                callback(signedIn);
        }

        public bool IsAuthenticated()
        {
            return signedIn;
        }

        public void SignOut()
        {
            signedIn = false;
        }

        public ISavedGameClient SavedGame
        {
            get { return savedGame; }
        }

        /// <summary>
        /// Keeps the best score of the board in the file "leaderboard-board" (the number as text).
        /// </summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (signedIn)
            {
                string path = Path.Combine(SaveDir(), "leaderboard-" + board);
                if (!File.Exists(path) || score > long.Parse(File.ReadAllText(path)))
                {
                    Directory.CreateDirectory(SaveDir());
                    File.WriteAllText(path, score.ToString());
                }
            }
            if (callback != null)
                callback(signedIn);
        }

        public void ReportProgress(string id, double progress, Action<bool> callback)
        {
            if (callback != null)
                callback(signedIn);
        }

        /// <summary>
        /// The folder of saved games: GPG_SAVE_DIR, or gpg-saves in the user's local data.
        /// </summary>
        internal static string SaveDir()
        {
            string dir = Environment.GetEnvironmentVariable("GPG_SAVE_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "gpg-saves");
            return dir;
        }
    }

    /// <summary>
    /// The signed-in player as Social.localUser sees it.
    /// </summary>
    internal class PlayGamesLocalUser : ILocalUser
    {
        readonly PlayGamesPlatform platform;

        internal PlayGamesLocalUser(PlayGamesPlatform platform)
        {
            this.platform = platform;
        }

        public bool authenticated
        {
            get { return platform.IsAuthenticated(); }
        }

        public void Authenticate(Action<bool> callback)
        {
            platform.Authenticate(callback);
        }
    }

    /// <summary>
    /// Saved games as files, one per saved-game name, in PlayGamesPlatform.SaveDir().
    /// </summary>
    internal class SavedGameClient : ISavedGameClient
    {
        readonly PlayGamesPlatform platform;

        internal SavedGameClient(PlayGamesPlatform platform)
        {
            this.platform = platform;
        }

        public void OpenWithAutomaticConflictResolution(string filename, DataSource source,
            ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            if (!platform.IsAuthenticated())
            {
                callback(SavedGameRequestStatus.AuthenticationError, null);
                return;
            }
            callback(SavedGameRequestStatus.Success, new SavedGameFile(filename));
        }

        /// <summary>
        /// The file's bytes; an empty array when nothing was committed yet.
        /// </summary>
        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            if (!platform.IsAuthenticated())
            {
                completedCallback(SavedGameRequestStatus.AuthenticationError, null);
                return;
            }
            string path = Path.Combine(PlayGamesPlatform.SaveDir(), ((SavedGameFile)metadata).Filename);
            completedCallback(SavedGameRequestStatus.Success, File.Exists(path) ? File.ReadAllBytes(path) : new byte[0]);
        }

        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata,
            byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            if (!platform.IsAuthenticated())
            {
                callback(SavedGameRequestStatus.AuthenticationError, null);
                return;
            }
            string filename = ((SavedGameFile)metadata).Filename;
            Directory.CreateDirectory(PlayGamesPlatform.SaveDir());
            File.WriteAllBytes(Path.Combine(PlayGamesPlatform.SaveDir(), filename), updatedBinaryData);
            callback(SavedGameRequestStatus.Success, new SavedGameFile(filename));
        }
    }

    /// <summary>
    /// An open saved game: its name.
    /// </summary>
    internal class SavedGameFile : ISavedGameMetadata
    {
        internal readonly string Filename;

        internal SavedGameFile(string filename)
        {
            Filename = filename;
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork = 1
    }

    /// <summary>
    /// The plugin's settings; the stand-in needs none of them.
    /// </summary>
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder EnableSavedGames()
            {
                return this;
            }

            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum ConflictResolutionStrategy
    {
        UseLongestPlaytime = 1
    }

    public enum SavedGameRequestStatus
    {
        Success = 1,
        AuthenticationError = -3
    }

    public interface ISavedGameMetadata
    {
    }

    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source,
            ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);

        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata,
            byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
    }

    /// <summary>
    /// What a commit changes besides the data; the files keep none of it.
    /// </summary>
    public struct SavedGameMetadataUpdate
    {
        public struct Builder
        {
            public Builder WithUpdatedDescription(string description)
            {
                return this;
            }

            public SavedGameMetadataUpdate Build()
            {
                return new SavedGameMetadataUpdate();
            }
        }
    }
}
