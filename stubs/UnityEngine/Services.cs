// Stand-in for Unity's services Application, PlayerPrefs, Debug, Input, Time, Screen, SystemInfo, Random and Social (UnityEngine), for running the game's scripts without Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's global services on static fields and values from EngineHost. Language,
    /// screen size, reachability and version come from EngineHost.Setting with defaults.
    /// PlayerPrefs persists to a JSON file. Input holds keys and taps the host queues for the next
    /// frame, and Time reads World's clock. Social forwards to whichever platform is set.
    /// </summary>
    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor, WebGLPlayer }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
        Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
        Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
    }
    /// <summary>Key codes; printable keys carry their ASCII code, so Input's key names map onto them.</summary>
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Mouse0 = 323, Mouse1, Mouse2
    }
    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Application
    {
        internal static string dataFolder;
        /// <summary>The host's data folder (EngineHost.Reset).</summary>
        public static string persistentDataPath => dataFolder ??= EngineHost.NewDataFolder();
        /// <summary>
        /// Always Android here, whatever machine runs it; Unity reports the real platform.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static NetworkReachability internetReachability =>
            Enum.TryParse(EngineHost.Setting("InternetReachability", "ReachableViaLocalAreaNetwork"), out NetworkReachability r) ? r : NetworkReachability.NotReachable;
        public static SystemLanguage systemLanguage =>
            Enum.TryParse(EngineHost.Setting("SystemLanguage", "English"), out SystemLanguage l) ? l : SystemLanguage.Unknown;
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static int targetFrameRate { get; set; } = -1;
        public static string version => EngineHost.Setting("Version", "1.0");
        /// <summary>Logged and recorded for the host (EngineHost.OpenedUrls).</summary>
        public static void OpenURL(string url) { EngineHost.urls.Add(url); Debug.Log("OpenURL: " + url); }
        /// <summary>Logged and recorded for the host (EngineHost.QuitRequested); the host decides what follows.</summary>
        public static void Quit() { EngineHost.quit = true; Debug.Log("Quit"); }
        public static AsyncOperation LoadLevelAsync(string levelName) => SceneManagement.SceneManager.LoadSceneAsync(levelName);
    }

    /// <summary>Kept in PlayerPrefs.json in the data folder, written on each change.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                string file = FilePath;
                if (!File.Exists(file)) return values;
                try
                {
                    using var doc = JsonDocument.Parse(File.ReadAllText(file));
                    foreach (JsonProperty kind in doc.RootElement.EnumerateObject())
                        foreach (JsonProperty p in kind.Value.EnumerateObject())
                            values[p.Name] = kind.Name == "int" ? p.Value.GetInt32() : kind.Name == "float" ? p.Value.GetSingle() : (object)p.Value.GetString();
                }
                catch (Exception e) { Debug.LogWarning("PlayerPrefs.json unreadable: " + e.Message); }
                return values;
            }
        }
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
        internal static void Reload() => values = null;

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        /// <summary>
        /// Written to the file at once, where Unity writes PlayerPrefs to disk on Save or on quit.
        /// </summary>
        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void SetFloat(string key, float value) { Values[key] = value; Save(); }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save()
        {
            var doc = new Dictionary<string, Dictionary<string, object>> { ["int"] = new(), ["float"] = new(), ["string"] = new() };
            foreach (var p in Values) doc[p.Value is int ? "int" : p.Value is float ? "float" : "string"][p.Key] = p.Value;
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(doc));
        }
    }

    /// <summary>One line per call on the console (unless EngineHost.Quiet) and in EngineHost.Log.</summary>
    public static class Debug
    {
        public static void Log(object message) => EngineHost.Write(Text(message));
        /// <summary>
        /// The context is ignored here; Unity uses it only to select the object in the Editor.
        /// </summary>
        public static void Log(object message, Object context) => Log(message);
        public static void LogWarning(object message) => EngineHost.Write("Warning: " + Text(message));
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogError(object message) => EngineHost.Write("Error: " + Text(message));
        public static void LogError(object message, Object context) => LogError(message);
        /// <summary>The exception's type and message, and where it was thrown.</summary>
        public static void LogException(Exception exception)
        {
            string where = exception.StackTrace?.Split('\n')[0].Trim();
            LogError(exception.GetType().Name + ": " + exception.Message + (string.IsNullOrEmpty(where) ? "" : " (" + where + ")"));
        }
        static string Text(object message) => message == null ? "Null" : message.ToString();
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>Input set by the host for exactly the next frame (EngineHost.PressKey/Tap); a key or button is up the frame after.</summary>
    public static class Input
    {
        internal static HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static bool pendingTap, mouseDown, mouseUp;
        internal static Vector3 pendingPosition;

        internal static void BeginFrame()
        {
            up = down; down = pendingKeys; pendingKeys = new HashSet<KeyCode>();
            mouseUp = mouseDown; mouseDown = pendingTap; pendingTap = false;
            if (mouseDown) mousePosition = pendingPosition;
        }
        internal static void Clear()
        {
            pendingKeys.Clear(); down.Clear(); up.Clear();
            pendingTap = mouseDown = mouseUp = false; mousePosition = pendingPosition = Vector3.zero;
        }

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        /// <summary>
        /// True only in the frame the key goes down, the same as GetKeyDown, whereas Unity keeps
        /// GetKey true for as long as the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static bool GetKeyDown(string name) => down.Contains(Key(name));
        public static bool GetKey(string name) => down.Contains(Key(name));
        public static bool GetKeyUp(string name) => up.Contains(Key(name));
        public static bool anyKeyDown => down.Count > 0 || mouseDown;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        /// <summary>
        /// Same as GetMouseButtonDown here: held only for the tap's frame, and any button but 0 is
        /// never pressed.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && mouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// A host tap stands in for a single touch, Began in its own frame and Ended in the next;
        /// there is never a Moved or Stationary phase.
        /// </summary>
        public static int touchCount => mouseDown || mouseUp ? 1 : 0;
        public static Touch GetTouch(int index)
        {
            if (index != 0 || touchCount == 0) throw new ArgumentException("Index out of bounds.");
            return new Touch { position = mousePosition, phase = mouseDown ? TouchPhase.Began : TouchPhase.Ended };
        }

        /// <summary>Unity's key names: "a".."z", "0".."9", "escape", "space", "return", "backspace", "tab", "delete", "up", "down", "left", "right".</summary>
        static KeyCode Key(string name)
        {
            string n = (name ?? "").ToLowerInvariant();
            if (n.Length == 1 && (n[0] >= 'a' && n[0] <= 'z' || n[0] >= '0' && n[0] <= '9')) return (KeyCode)n[0];
            switch (n)
            {
                case "escape": return KeyCode.Escape;
                case "space": return KeyCode.Space;
                case "return": return KeyCode.Return;
                case "backspace": return KeyCode.Backspace;
                case "tab": return KeyCode.Tab;
                case "delete": return KeyCode.Delete;
                case "up": return KeyCode.UpArrow;
                case "down": return KeyCode.DownArrow;
                case "left": return KeyCode.LeftArrow;
                case "right": return KeyCode.RightArrow;
            }
            throw new ArgumentException("Input Key named: " + name + " is unknown");
        }
    }

    /// <summary>A fixed frame of 1/60 s; scaled time stops while timeScale is 0. Inside FixedUpdate deltaTime is fixedDeltaTime.</summary>
    public static class Time
    {
        public static float time => (float)World.time;
        public static float deltaTime => World.inFixedStep ? World.fixedDeltaTime : World.deltaTime;
        public static float smoothDeltaTime => deltaTime;
        public static float unscaledTime => (float)World.unscaledTime;
        public static float unscaledDeltaTime => World.frame > 0 ? World.FrameTime : 0;
        /// <summary>
        /// Same value as unscaledTime here, whereas Unity's counts real time since startup.
        /// </summary>
        public static float realtimeSinceStartup => (float)World.unscaledTime;
        public static int frameCount => World.frame;
        public static float fixedDeltaTime { get => World.fixedDeltaTime; set => World.fixedDeltaTime = Math.Max(0.0001f, value); }
        public static float timeScale { get => World.timeScale; set => World.timeScale = Math.Max(0, value); }
    }

    public static class Screen
    {
        public static int width => int.TryParse(EngineHost.Setting("ScreenWidth", "720"), out int w) ? w : 720;
        public static int height => int.TryParse(EngineHost.Setting("ScreenHeight", "1280"), out int h) ? h : 1280;
        public static bool fullScreen { get; set; } = true;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => EngineHost.Setting("DeviceUniqueIdentifier", "device-local-0001");
    }

    /// <summary>One shared generator, seeded by EngineHost.Reset(seed) or InitState.</summary>
    public static class Random
    {
        internal static System.Random rng = new System.Random(0);
        /// <summary>
        /// Uses System.Random, so a seed gives other numbers than the same seed in Unity.
        /// </summary>
        public static void InitState(int seed) => rng = new System.Random(seed);
        /// <summary>max exclusive; min when max &lt;= min.</summary>
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        /// <summary>Both ends inclusive.</summary>
        public static float Range(float min, float max) => min + (max - min) * value;
        public static float value => (float)(rng.Next(0, 0x1000001) / (double)0x1000000);
    }

    /// <summary>Forwards to the active platform: the Play Games stand-in once it activates, before that a local one whose user never signs in.</summary>
    public static class Social
    {
        static ISocialPlatform active;
        public static ISocialPlatform Active { get => active ??= new LocalPlatform(); set => active = value; }
        public static ILocalUser localUser => Active.localUser;
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
        public static void LoadAchievements(Action<IAchievement[]> callback) => Active.LoadAchievements(callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
        internal static void Reset() => active = null;

        sealed class LocalPlatform : ISocialPlatform, ILocalUser
        {
            public ILocalUser localUser => this;
            public string id => "0";
            public string userName => "";
            public bool authenticated => false;
            public void Authenticate(Action<bool> callback) => callback?.Invoke(false);
            public void Authenticate(Action<bool, string> callback) => callback?.Invoke(false, "No social platform is active.");
            public void ReportProgress(string achievementID, double progress, Action<bool> callback) => callback?.Invoke(false);
            public void LoadAchievements(Action<IAchievement[]> callback) => callback?.Invoke(new IAchievement[0]);
            public void ShowAchievementsUI() => Debug.Log("ShowAchievementsUI: no social platform is active.");
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string id { get; }
        string userName { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
        void Authenticate(Action<bool, string> callback);
    }

    public interface IAchievement
    {
        string id { get; }
        double percentCompleted { get; }
        bool completed { get; }
    }

    /// <summary>What Social forwards to; the Play Games stand-in implements it.</summary>
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void LoadAchievements(Action<IAchievement[]> callback);
        void ShowAchievementsUI();
    }
}

// Namespaces that the game only imports: each holds one internal placeholder so that its `using` compiles
// (a namespace whose only type is internal to this assembly still resolves in the game's assembly).
namespace UnityEngine.SocialPlatforms.GameCenter { internal static class GameCenterNamespace { } }
namespace UnityEngine.SocialPlatforms.Impl { internal static class ImplNamespace { } }
namespace UnityEngine.EventSystems { internal static class EventSystemsNamespace { } }
namespace UnityEngine.Events { internal static class EventsNamespace { } }
namespace UnityEngine.Rendering { internal static class RenderingNamespace { } }

namespace UnityEngine.UI
{
    /// <summary>Named by the game as a field type only.</summary>
    public class Text : MonoBehaviour { }
}
