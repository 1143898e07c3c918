// The start: loads scene 0 on the stand-in engine and plays one whole life as a player would (one tap on the title, Start,
// Jump, Choice, taps on the rewind and the ending), printing the game's log and the host's own lines. Options: --frames N
// (an upper bound on the frames of the run, default 60000), --data DIR (the data folder), --prototype (the older map
// prototype's scene instead: PrototypeHost).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = 60000;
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
        bool lived = Host.Run(frames);
        EngineHost.ApplicationQuit();
        PlayerPrefs.Save();
        Host.Out("[host] done after " + EngineHost.Frame + " frames");
        return lived ? 0 : Fail("the life did not end in the lobby");
    }

    static int Fail(string what)
    {
        Host.Out("[host] stopped: " + what);
        return 1;
    }
}

/// <summary>The host's steps: boot from scene 0 to a ready Main, the first tap, Start, and one life played to its end.</summary>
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

    /// <summary>Plays one life as a player would, for at most that many frames: Jump every second and a half (and at a
    /// cigarette just ahead once six are smoked), the hobby, friend and family skills every half second, Choice
    /// when the player stands in a choice event's box or the job roulette spins, a tap on each rewind text, a click on each
    /// ending card, a tap on the death on duty, No on the gem offer. Prints each stage change, each event met and its
    /// outcome, the death or the ending, the rewind and the gems after, and back in the lobby the clear count and the
    /// achievements reported; true when the life ended and the lobby is open again.</summary>
    public static bool Run(int frames)
    {
        var game = GameStateManager.Instance;
        var life = PlayerStateManager.Instance;
        var rewind = RewindManager.Ins;
        var player = PlayerObjectManager.ins;
        GameObject jump = GameObject.Find("UI Root/GameUI/Jump"), choice = GameObject.Find("UI Root/GameUI/Choice");
        GameObject[] skills = { GameObject.Find("UI Root/Skills/Hobby"), GameObject.Find("UI Root/Skills/Friend"), GameObject.Find("UI Root/Skills/Family") };
        GameObject no = rewind.advertisementWindow.transform.Find("No").gameObject, root = GameObject.Find("UI Root");
        var seen = new Dictionary<InteractionObject, int>();
        var clicked = new HashSet<UIButton>();
        string stage = null, job = null, companions = "hobby 0";
        bool dying = false, rewinding = false, chose = false, declined = false;
        int roulette = 0, gems = MainMenuManager.Instance.Jewelry;
        Dictionary<string, double> reported = Reported();
        float start = Time.time;
        for (int i = 1; i <= frames; i++)
        {
            if (player == null)       // Main was loaded again: the run is over
            {
                Out("[host] the run is over: Main loaded again");
                if (!EngineHost.RunUntil(MainReady, 600) || !OpenLobby()) return false;
                Out("[host] clear count " + GameStateManager.Instance.clearCount + ", achievements reported: "
                    + string.Join(", ", Reported().Where(a => a.Value > reported.GetValueOrDefault(a.Key)).Select(a => a.Key)));
                Out("[host] back in the lobby with " + MainMenuManager.Instance.Jewelry + " gems");
                return true;
            }
            string at = string.Format(System.Globalization.CultureInfo.InvariantCulture, "[host] {0,5:0.0}s ", Time.time - start);
            string state = string.Format(System.Globalization.CultureInfo.InvariantCulture, "hp {0:0.00}  happiness {1:0.00}  money {2}  gems {3}  cigarettes {4}",
                life.playerHp, life.playerHappy, life.money, MainMenuManager.Instance.Jewelry, life.aduleTabaco);
            if (life.playerAgeState != stage || life.playerJobName != job)
            {
                stage = life.playerAgeState; job = life.playerJobName;
                Out(at + "stage " + stage + (string.IsNullOrEmpty(job) ? "" : " (" + job + ")") + "  " + state);
                if (stage == "Adult" && !game.IsRewind)
                    Out(at + string.Format("school coins: book {0}, doctor {1}, drawing {2}, soccer {3}, music {4}",
                        life.studentTileBook, life.studentTileDoctor, life.studentTileDrawing, life.studentTileSoccer, life.studentTileMusic));
            }
            string with = "hobby " + life.playerHobby + (life.isDogWith ? ", the dog along" : "") + (life.girlFriendType != 0 ? ", wife " + life.girlFriendType : "")
                + (life.friendData.Count > 0 ? ", friends " + life.friendData.Count : "");
            if (with != companions && !game.IsRewind) Out(at + (companions = with));
            foreach (InteractionObject o in root.GetComponentsInChildren<InteractionObject>())
            {
                int now = o.isEnter || o.isInterActive || o.state != 0 ? o.state : -1;
                if (now < 0 || (seen.TryGetValue(o, out int was) && was == now)) continue;
                Out(at + (seen.ContainsKey(o) ? "  event " : "event ") + o.interactionID + (seen.ContainsKey(o) ? " → state " : " met, state ") + now + "  " + state);
                if (o.interactionID == IndexManager.상호작용_거지죽음 && !seen.ContainsKey(o)) Out(at + "the funeral");
                seen[o] = now;
            }
            if (Die_Manager.Instance.die != dying)
            {
                dying = Die_Manager.Instance.die;
                Out(at + (dying ? "dying: " + Die_Manager.Instance.kind_die : "saved from dying") + "  " + state);
            }
            if (rewind.ownerDeadObj.activeInHierarchy && !game.IsRewind)    // the death on duty's screen
            {
                Out(at + "a tap on the death on duty");
                EngineHost.Click(rewind.ownerDeadObj);
            }
            if (game.IsRewind && !rewinding)
            {
                rewinding = true;
                Out(at + "the rewind begins  " + state);
            }

            if (game.start_job_sellect && ++roulette % 45 == 0)          // the job roulette: stop it
            {
                Out(at + "Choice on the job roulette");
                EngineHost.Click(choice);
            }
            else if (player.playerObjects[player.playerAppearance].isTriggerEnter && !game.IsRewind && choice.activeInHierarchy)
            {
                if (!chose)
                {
                    Out(at + "Choice");
                    EngineHost.Click(choice);
                }
                chose = true;
            }
            else chose = false;
            if (i % 30 == 0 && !game.IsRewind && player.playerObjects[player.playerAppearance].gameObject.activeInHierarchy)
                foreach (GameObject skill in skills)
                    if (skill.activeInHierarchy) EngineHost.Click(skill);
            bool cigarette = life.aduleTabaco >= 6 && root.GetComponentsInChildren<Items>().Any(item => item.ownType == IndexManager.아이템_담배
                && item.transform.position.x > player.transform.position.x && item.transform.position.x < player.transform.position.x + 0.6f);
            if ((i % 90 == 0 || cigarette) && jump.activeInHierarchy && !game.IsRewind) EngineHost.Click(jump);
            if (rewind.RewindLabel.gameObject.activeInHierarchy)
            {
                Out(at + "rewind text: " + rewind.RewindLabel.text);
                EngineHost.Tap();
            }
            foreach (UIButton card in ClearDieManager.Instance.ga_Obj.GetComponentsInChildren<UIButton>())
            {
                if (!clicked.Add(card)) continue;
                Out(at + "ending card " + card.name + ": " + card.GetComponentInChildren<UILabel>().text);
                EngineHost.Click(card.gameObject);
            }
            if (no.activeInHierarchy && !declined)
            {
                declined = true;
                Out(at + "the gem offer: No");
                EngineHost.Click(no);
            }
            EngineHost.Step();
            if (player != null && MainMenuManager.Instance.Jewelry != gems)
            {
                Out(at + "gems " + gems + " → " + MainMenuManager.Instance.Jewelry);
                gems = MainMenuManager.Instance.Jewelry;
            }
        }
        Out("[host] stopped after " + frames + " frames: stage " + life.playerAgeState);
        return false;
    }

    /// <summary>The achievements with the progress reported to Play Games so far.</summary>
    static Dictionary<string, double> Reported()
    {
        var all = new Dictionary<string, double>();
        Social.LoadAchievements(list => { foreach (var a in list) all[a.id] = a.percentCompleted; });
        return all;
    }
}
