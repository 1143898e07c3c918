// The tests' small helpers (used with `using static Kit;`): objects with blank placeholder art, buttons wired as the
// scene wires them, clicks, the data files and the log.
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

static class Kit
{
    /// <summary>A new object under parent (keeping the parent's frame, as a scene child does).</summary>
    public static GameObject Go(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (!active) go.SetActive(false);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        return go;
    }

    public static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component => Go(name, parent, active).AddComponent<T>();

    public static UILabel Label(string name, GameObject parent, string text = "")
    {
        UILabel l = Add<UILabel>(name, parent);
        l.text = text;
        return l;
    }

    /// <summary>n children named prefix0..prefix(n-1).</summary>
    public static GameObject[] Many(string prefix, GameObject parent, int n, bool active = true) =>
        Enumerable.Range(0, n).Select(i => Go(prefix + i, parent, active)).ToArray();

    public static Sprite Sprite(string name) => new Sprite { name = name };
    public static Sprite[] Sprites(string prefix, int n) => Enumerable.Range(0, n).Select(i => Sprite(prefix + i)).ToArray();

    /// <summary>A sprite animation of blank frames at 10 frames a second.</summary>
    public static UI2DSpriteAnimation Anim(string name, GameObject parent, int frames = 4, bool loop = true, bool active = true)
    {
        var anim = Add<UI2DSpriteAnimation>(name, parent, active);
        anim.gameObject.AddComponent<UI2DSprite>();
        anim.frames = Sprites(name, frames);
        anim.framesPerSecond = 10;
        anim.loop = loop;
        return anim;
    }

    /// <summary>Gives go a UIButton whose onClick calls target.method with args, as the scene's buttons do.</summary>
    public static GameObject Wire(GameObject go, MonoBehaviour target, string method, params object[] args)
    {
        var d = new EventDelegate(target, method);
        for (int i = 0; i < args.Length; i++) d.parameters[i].value = args[i];
        (go.GetComponent<UIButton>() ?? go.AddComponent<UIButton>()).onClick.Add(d);
        return go;
    }

    /// <summary>A button of its own whose click calls target.method with args.</summary>
    public static GameObject Button(MonoBehaviour target, string method, params object[] args) => Wire(new GameObject(method), target, method, args);

    /// <summary>Clicks the object and runs frames, as a tap on the button does.</summary>
    public static void Press(GameObject button, int frames = 1)
    {
        EngineHost.Click(button);
        EngineHost.Step(frames);
    }

    /// <summary>The string of key in the data file Resources/file.json.</summary>
    public static string FileText(string file, string key) =>
        JsonDocument.Parse(File.ReadAllText(Path.Combine(EngineHost.ResourcesFolder, file + ".json"))).RootElement.GetProperty(key).GetString();

    public static string Errors() => string.Join("\n", EngineHost.Log);

    public static void NoErrors() =>   // the second: VELDEZADataClass.ValuesSetting's catch
        Assert.DoesNotContain(EngineHost.Log, l => l.StartsWith("Error:") || l.StartsWith("EXCEPTION ERROR"));

    /// <summary>Next Random draw: Percent_Calculation(percent) succeeds when success is true.</summary>
    public static void SeedNextPercent(float percent, bool success)
    {
        for (int seed = 1; ; seed++)
        {
            Random.InitState(seed);
            if ((Random.Range(0, 101) <= percent) == success) { Random.InitState(seed); return; }
        }
    }
}
