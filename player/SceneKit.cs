// Small builders for scene objects with blank placeholder art (used with `using static SceneKit;` by the start's
// scenes and by the tests): objects under a parent, labels, blank sprites and animations, buttons wired as a scene wires them.
using System.Linq;
using UnityEngine;

public static class SceneKit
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

    /// <summary>An EventDelegate that calls target.method with args, as a scene's delegates are set.</summary>
    public static EventDelegate Call(MonoBehaviour target, string method, params object[] args)
    {
        var d = new EventDelegate(target, method);
        for (int i = 0; i < args.Length; i++) d.parameters[i].value = args[i];
        return d;
    }

    /// <summary>Gives go a UIButton whose onClick calls target.method with args, as the scene's buttons do.</summary>
    public static GameObject Wire(GameObject go, MonoBehaviour target, string method, params object[] args)
    {
        (go.GetComponent<UIButton>() ?? go.AddComponent<UIButton>()).onClick.Add(Call(target, method, args));
        return go;
    }
}
