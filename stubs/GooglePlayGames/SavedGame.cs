// Stand-in for the Google Play Games saved games (GooglePlayGames.BasicApi.SavedGame): each saved game is a file in Application.persistentDataPath/playgames/saves/ (<name>.bin holds the data, <name>.txt the description), reachable only while the player is signed in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SavedGameRequestStatus
    {
        Success = 1,
        TimeoutError = -1,
        InternalError = -2,
        AuthenticationError = -3,
        BadInputError = -4
    }

    public enum ConflictResolutionStrategy
    {
        UseLongestPlaytime,
        UseOriginal,
        UseUnmerged
    }

    public interface ISavedGameMetadata
    {
        bool IsOpen { get; }
        string Filename { get; }
        string Description { get; }
    }

    public struct SavedGameMetadataUpdate
    {
        internal string description; // null keeps the stored one

        public class Builder
        {
            string description;

            public Builder WithUpdatedDescription(string description)
            {
                this.description = description;
                return this;
            }

            public SavedGameMetadataUpdate Build()
            {
                return new SavedGameMetadataUpdate { description = description };
            }
        }
    }

    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
        void FetchAllSavedGames(DataSource source, Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback);
    }

    // Answers each call at once.
    internal class SavedGameClient : ISavedGameClient
    {
        class Metadata : ISavedGameMetadata
        {
            public bool IsOpen { get; set; }
            public string Filename { get; set; }
            public string Description { get; set; }
        }

        readonly Func<bool> signedIn;

        internal SavedGameClient(Func<bool> signedIn)
        {
            this.signedIn = signedIn;
        }

        static string Folder
        {
            get { return Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "playgames", "saves")).FullName; }
        }

        static Metadata Read(string filename, bool open)
        {
            string desc = Path.Combine(Folder, filename + ".txt");
            return new Metadata { Filename = filename, IsOpen = open, Description = File.Exists(desc) ? File.ReadAllText(desc) : "" };
        }

        // Opens the named game, creating it empty if there is none.
        public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            // The source and resolutionStrategy arguments are ignored here: each name maps to a
            // single local file, so there are never conflicting versions to choose between. The
            // Google Play Games plugin does resolve conflicting cloud versions, using the given
            // strategy.
            if (!signedIn())
                callback(SavedGameRequestStatus.AuthenticationError, null);
            else if (filename == null || !Regex.IsMatch(filename, "^[A-Za-z0-9._~-]{1,100}$"))
                callback(SavedGameRequestStatus.BadInputError, null);
            else
            {
                string data = Path.Combine(Folder, filename + ".bin");
                if (!File.Exists(data))
                    File.WriteAllBytes(data, new byte[0]);
                callback(SavedGameRequestStatus.Success, Read(filename, true));
            }
        }

        // Writes the data of an open game and closes that metadata.
        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            Metadata m = metadata as Metadata;
            if (!signedIn())
                callback(SavedGameRequestStatus.AuthenticationError, null);
            else if (m == null || !m.IsOpen || updatedBinaryData == null)
                callback(SavedGameRequestStatus.BadInputError, null);
            else
            {
                File.WriteAllBytes(Path.Combine(Folder, m.Filename + ".bin"), updatedBinaryData);
                if (updateForMetadata.description != null)
                    File.WriteAllText(Path.Combine(Folder, m.Filename + ".txt"), updateForMetadata.description);
                m.IsOpen = false;
                callback(SavedGameRequestStatus.Success, Read(m.Filename, false));
            }
        }

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            Metadata m = metadata as Metadata;
            if (!signedIn())
                completedCallback(SavedGameRequestStatus.AuthenticationError, null);
            else if (m == null || !m.IsOpen)
                completedCallback(SavedGameRequestStatus.BadInputError, null);
            else
                completedCallback(SavedGameRequestStatus.Success, File.ReadAllBytes(Path.Combine(Folder, m.Filename + ".bin")));
        }

        // Lists every game, closed and sorted by name; an empty list when signed out.
        public void FetchAllSavedGames(DataSource source, Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback)
        {
            List<ISavedGameMetadata> list = new List<ISavedGameMetadata>();
            if (!signedIn())
            {
                callback(SavedGameRequestStatus.AuthenticationError, list);
                return;
            }
            string[] files = Directory.GetFiles(Folder, "*.bin");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
                list.Add(Read(Path.GetFileNameWithoutExtension(file), false));
            callback(SavedGameRequestStatus.Success, list);
        }
    }
}
