// The start: loads scene 0 on the stand-in engine and plays as a player would (one tap on the title, Start, taps on Jump),
// printing the game's log and the host's own lines. Options: --frames N (frames of the run, default 1200), --data DIR (the data folder),
// --prototype (the older map prototype's scene instead: PrototypeHost).
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = 1200;
        bool prototype = false;
        string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "life-player");
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--frames" && i + 1 < args.Length && int.TryParse(args[i + 1], out int n) && n >= 0) { frames = n; i++; }
            else if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
            else if (args[i] == "--prototype") prototype = true;
            else { Console.Error.WriteLine("usage: player [--frames N] [--data DIR] [--prototype]"); return 2; }
        }

        EngineHost.Reset(Path.GetFullPath(data));
        Host.Out("[host] data folder: " + Application.persistentDataPath);
        if (prototype) return PrototypeHost.Run();
        if (!Host.Boot()) return Fail("Main did not finish its start");
        if (!Host.OpenLobby()) return Fail("the lobby did not open");
        if (!Host.StartRun()) return Fail("the run did not start");
        Host.Run(frames);
        EngineHost.ApplicationQuit();
        PlayerPrefs.Save();
        Host.Out("[host] done after " + EngineHost.Frame + " frames");
        return 0;
    }

    static int Fail(string what)
    {
        Host.Out("[host] stopped: " + what);
        return 1;
    }
}

/// <summary>The host's steps: boot from scene 0 to a ready Main, the first tap, Start, and the run with taps on Jump.</summary>
public static class Host
{
    public static Action<string> Out = Console.WriteLine;

    public static string SavePath => Path.Combine(Application.persistentDataPath, "veldeza_infor.gd");

    /// <summary>Main's data init is over: the save is read or written and the process popup is gone.</summary>
    public static bool MainReady() => SceneManager.GetActiveScene().name == Scenes.Main && MainMenuManager.Instance != null && MainMenuManager.Instance.isGameReady
        && ServerManager.instance != null && !ServerManager.instance.ProcessPopupObj.activeInHierarchy;

    /// <summary>Registers the build list, loads scene 0 and runs until Main's data init is over.</summary>
    public static bool Boot(int maxFrames = 600)
    {
        bool existed = File.Exists(SavePath);
        Scenes.Register(name => Out("[host] scene loaded: " + name));
        EngineHost.LoadScene(0);
        EngineHost.Step();
        Out("[host] sign-in: " + (ServerDataWithLogin.instance.evneniaNewisLogin ? "signed in as " + Social.localUser.id : "not signed in"));
        if (!EngineHost.RunUntil(MainReady, maxFrames)) return false;
        Out("[host] save " + (existed ? "loaded" : "created") + ": " + SavePath + " (gems " + MainMenuManager.Instance.Jewelry + ")");
        return true;
    }

    /// <summary>The first tap on the title opens the lobby.</summary>
    public static bool OpenLobby()
    {
        EngineHost.Tap();
        if (!EngineHost.RunUntil(() => MainButtonManager.Instance.lobyUI.activeInHierarchy, 10)) return false;
        EngineHost.Step(5);
        Out("[host] lobby opened (gems " + MainMenuManager.Instance.Jewelry + ")");
        return true;
    }

    /// <summary>Start in the lobby: the baby walks in.</summary>
    public static bool StartRun()
    {
        EngineHost.Click(MainButtonManager.Instance.uiStartButton);
        EngineHost.Step();
        if (!GameStateManager.Instance.isGameStart) return false;
        Out("[host] run started");
        return true;
    }

    /// <summary>Runs the game for that many frames, tapping Jump every second and a half, and prints the life's state once a second of game time.</summary>
    public static void Run(int frames)
    {
        GameObject jump = GameObject.Find("UI Root/GameUI/Jump");
        float start = Time.time;
        int shown = 0;
        for (int i = 1; i <= frames; i++)
        {
            if (i % 90 == 0 && jump != null && jump.activeInHierarchy) EngineHost.Click(jump);
            EngineHost.Step();
            if ((int)(Time.time - start) <= shown) continue;
            shown = (int)(Time.time - start);
            PlayerStateManager s = PlayerStateManager.Instance;
            Out(string.Format(System.Globalization.CultureInfo.InvariantCulture, "[host] {0,3}s  stage {1}  hp {2:0.00}  happiness {3:0.00}  money {4}",
                shown, s.playerAgeState, s.playerHp, s.playerHappy, s.money));
        }
    }
}
