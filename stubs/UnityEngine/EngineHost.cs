// Stand-in for Unity's player host (UnityEngine), for running the game's scripts without Unity: the API the start program and the tests drive the engine with.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>"SystemLanguage", "InternetReachability", "DeviceUniqueIdentifier", "ScreenWidth", "ScreenHeight", "PlaceholderFrames"; other stand-ins add their own keys.</summary>
        public static readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
        static readonly List<string> log = new List<string>();
        internal static readonly List<string> urls = new List<string>();
        internal static bool quit;

        static EngineHost() => Defaults();

        static void Defaults()
        {
            Settings.Clear();
            Settings["SystemLanguage"] = "English";
            Settings["InternetReachability"] = "ReachableViaLocalAreaNetwork";
            Settings["DeviceUniqueIdentifier"] = "device-local-0001";
            Settings["ScreenWidth"] = "720";
            Settings["ScreenHeight"] = "1280";
        }

        public static string Setting(string key, string fallback) => Settings.TryGetValue(key, out string v) && v != null ? v : fallback;
        public static string ResourcesFolder { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>A fresh world: every object gone (no messages), build list, scenes, clock, input, pending loads and logs cleared; data folder set (a new temp folder when null) and PlayerPrefs read from it; Settings back to defaults; Random seeded.</summary>
        public static void Reset(string dataFolder = null, int seed = 0)
        {
            World.Clear();
            Input.Clear();
            Resources.Clear();
            Social.Reset();
            Defaults();
            log.Clear(); urls.Clear(); quit = false;
            Application.dataFolder = dataFolder ?? NewDataFolder();
            Directory.CreateDirectory(Application.dataFolder);
            PlayerPrefs.Reload();
            Random.InitState(seed);
        }

        internal static string NewDataFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "engine-data-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>The objects below root stand for prefab assets: root stays inactive, so they are never woken, yet
        /// GetComponent(s)InChildren on them finds their active parts, as on an asset.</summary>
        public static void MarkPrefabs(GameObject root) => root.prefabRoot = true;

        /// <summary>build creates the scene's objects.</summary>
        public static void RegisterScene(int buildIndex, string name, Action build) => World.scenes[buildIndex] = new World.SceneEntry { name = name, build = build };

        /// <summary>Loads that scene now (its objects get Awake/OnEnable as they are built); Start comes on the next Step.</summary>
        public static void LoadScene(int buildIndex)
        {
            if (World.scenes.ContainsKey(buildIndex)) World.LoadNow(buildIndex);
            else Debug.LogError("Scene with build index " + buildIndex + " is not registered.");
        }

        /// <summary>Runs whole frames of 1/60 s.</summary>
        public static void Step(int frames = 1) { for (int i = 0; i < frames; i++) World.RunFrame(); }
        public static void RunSeconds(float seconds) => Step((int)Math.Ceiling(seconds * 60 - 1e-4));
        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames && !done(); i++) World.RunFrame();
            return done();
        }
        public static int Frame => World.frame;

        /// <summary>GetKeyDown/GetKey true during the next frame, GetKeyUp the frame after.</summary>
        public static void PressKey(KeyCode key) => Input.pendingKeys.Add(key);
        /// <summary>Mouse button 0 / one touch at that screen position: down during the next frame, up the one after.</summary>
        public static void Tap(Vector3 screenPosition = default) { Input.pendingTap = true; Input.pendingPosition = screenPosition; }
        /// <summary>Sends OnClick now to every MonoBehaviour on target, as NGUI's UI camera does; an inactive target is not clicked.</summary>
        public static void Click(GameObject target) => SendTo(target, "OnClick", null);
        /// <summary>Sends OnPress(pressed) now to every MonoBehaviour on target, as NGUI's UI camera does when a touch goes down on it (true) or up (false).</summary>
        public static void Press(GameObject target, bool pressed) => SendTo(target, "OnPress", pressed);
        static void SendTo(GameObject target, string message, object arg)
        {
            if (!target || !target.activeInHierarchy) { Debug.LogWarning(message + " on an inactive or missing object: " + target); return; }
            foreach (Component c in target.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) World.Send(mb, message, arg);
        }

        public static void ApplicationPause(bool paused) => SendAll("OnApplicationPause", paused);
        public static void ApplicationFocus(bool focus) => SendAll("OnApplicationFocus", focus);
        public static void ApplicationQuit() => SendAll("OnApplicationQuit", null);
        static void SendAll(string message, object arg)
        {
            foreach (MonoBehaviour mb in World.behaviours.ToArray())
                if (!mb.destroyed && mb.awoken && mb.go.activeInHierarchy) World.Send(mb, message, arg);
        }

        public static IReadOnlyList<string> Log => log;
        public static IReadOnlyList<string> OpenedUrls => urls;
        public static bool QuitRequested => quit;
        /// <summary>Optional extra sink; the console is written always unless Quiet.</summary>
        public static Action<string> LogSink;
        public static bool Quiet;

        internal static void Write(string line)
        {
            log.Add(line);
            if (!Quiet) Console.Out.WriteLine(line);
            LogSink?.Invoke(line);
        }
    }
}
