// The host's part of the start: the build list the code names and, for each scene, the objects that the code starts from
// or looks up by name, wired as the scene would wire them, with blank placeholder art (Main: MainScene; the older map
// prototype: PrototypeScene).
using System.Collections.Generic;
using UnityEngine;
using static SceneKit;

public static class Scenes
{
    public const string Intro = "Intro", Middle = "MiddleMainScene", Main = "Main", Loading = "Loading", Prototype = "Prototype";
    public const int PrototypeIndex = 4;

    /// <summary>The build list: 0 sign-in and loading bar, 1 MiddleMainScene, 2 Main, 3 Loading, then 4 the older map prototype
    /// (which no scene loads; the start's --prototype begins from it); loaded hears each scene's name as it is built.</summary>
    public static void Register(System.Action<string> loaded = null)
    {
        string[] names = { Intro, Middle, Main, Loading, Prototype };
        System.Action[] builds = { BuildIntro, BuildMiddle, BuildMain, BuildLoading, () => BuildPrototype() };
        for (int i = 0; i < names.Length; i++)
        {
            string name = names[i];
            System.Action build = builds[i];
            EngineHost.RegisterScene(i, name, () => { loaded?.Invoke(name); build(); });
        }
    }

    // ---- roots are built switched off and woken together, so every Awake sees its references set ----
    static readonly List<GameObject> roots = new List<GameObject>();

    static GameObject Root(string name, float scale = 1f)
    {
        GameObject go = Go(name, null, false);
        go.transform.localScale = new Vector3(scale, scale, scale);
        roots.Add(go);
        return go;
    }

    static void Wake()
    {
        GameObject[] all = roots.ToArray();
        roots.Clear();
        foreach (GameObject go in all) go.SetActive(true);
    }

    // ---- scene 0: sign-in and the loading bar to scene 1 ----
    public static void BuildIntro()
    {
        Root("ServerDataWithLogin").AddComponent<ServerDataWithLogin>();
        GameObject ui = Root("UI Root", MainScene.UiScale);
        Add<VeldezaLoadingCtl>("LoadingBar", ui).slider = Add<UI2DSprite>("Slider", ui);
        Wake();
    }

    // ---- scene 1: loads Main ----
    public static void BuildMiddle()
    {
        Root("MiddleGameScene").AddComponent<MiddleGameScene>();
        Wake();
    }

    // ---- scene 2: title, lobby and the run ----
    public static void BuildMain() => MainScene.Build();

    // ---- scene 3: a loading bar over a random background ----
    public static void BuildLoading()
    {
        GameObject ui = Root("UI Root", MainScene.UiScale);
        Add<VeldezaLoadingCtl>("LoadingBar", ui).slider = Add<UI2DSprite>("Slider", ui);
        GameObject bg = Go("Background", ui);
        bg.AddComponent<UI2DSprite>();
        bg.AddComponent<NewLoadingBgCtl>().sprs = Sprites("loading_bg_", 3);
        Wake();
    }

    // ---- scene 4: the older map prototype ----
    public static PrototypeScene BuildPrototype() => PrototypeScene.Build();
}
