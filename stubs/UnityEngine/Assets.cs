// Stand-in for Unity's assets, Resources, Animator, Camera and audio (UnityEngine), for running the game's scripts without Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    /// <summary>A sprite; the repository has no art, so the sprites that Resources gives are blank placeholders.</summary>
    public class Sprite : Object
    {
        public Texture2D texture { get; internal set; }
        public Texture2D associatedAlphaSplitTexture { get; internal set; }
        /// <summary>
        /// Fixed values, unlike Unity: rect always spans the whole texture from its origin, and
        /// pixelsPerUnit is always 100, where a Unity sprite takes both from its import settings or
        /// from Sprite.Create.
        /// </summary>
        public Rect rect => texture != null ? new Rect(0, 0, texture.width, texture.height) : default;
        public float pixelsPerUnit => 100;
    }

    public class TextAsset : Object
    {
        byte[] data;
        public TextAsset() : this("") { }
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); this.text = text ?? ""; }
        internal TextAsset(byte[] bytes, string text) { data = bytes; this.text = text; }
        public string text { get; }
        public byte[] bytes => data;
        public override string ToString() => text;
    }

    public class Shader : Object
    {
        /// <summary>
        /// Every name gives a new shader here; Unity's Shader.Find returns null for a shader it
        /// does not know.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; color = source.color; foreach (var t in source.textures) textures[t.Key] = t.Value; }
        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public void SetTexture(string name, Texture value) => textures[name] = value;
        public Texture GetTexture(string name) => textures.TryGetValue(name, out Texture t) ? t : null;
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; internal set; } = new AnimationClip[0];
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        /// <summary>True when name is the state last started with Animator.Play.</summary>
        public bool IsName(string name) => state != null && state == name;
    }

    /// <summary>Holds parameter values and the state last given to Play; it plays nothing.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        string state;
        [SerializeField] internal RuntimeAnimatorController m_Controller;
        public RuntimeAnimatorController runtimeAnimatorController { get => m_Controller; set => m_Controller = value; }
        public float speed { get; set; } = 1;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out object v) && v is int i ? i : 0;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) && v is float f ? f : 0;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
        public void SetTrigger(string name) => parameters[name] = true;
        public void ResetTrigger(string name) => parameters.Remove(name);
        public void Play(string stateName) => state = stateName;
        /// <summary>
        /// Before any Play, IsName matches nothing here, where Unity reports the controller's
        /// default state; Unity's Play also shows in the state info only after the next animator
        /// update, not at once.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = state };
    }

    /// <summary>An orthographic camera looking down -z; screen size from Screen.</summary>
    public class Camera : Behaviour
    {
        [SerializeField] internal Rect m_Rect = new Rect(0, 0, 1, 1);
        [SerializeField] internal float m_OrthographicSize = 5;
        /// <summary>The first enabled camera tagged "MainCamera" on an active object.</summary>
        public static Camera main
        {
            get
            {
                foreach (Component c in World.comps)
                    if (c is Camera cam && cam.isActiveAndEnabled && cam.CompareTag("MainCamera")) return cam;
                return null;
            }
        }
        public Rect rect { get => m_Rect; set => m_Rect = value; }
        public float orthographicSize { get => m_OrthographicSize; set => m_OrthographicSize = value; }
        public bool orthographic { get; set; } = true;
        public int pixelWidth => (int)(Screen.width * m_Rect.width);
        public int pixelHeight => (int)(Screen.height * m_Rect.height);
        public float aspect => pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1;
        /// <summary>
        /// Only the camera's position enters here: its rotation is ignored and the projection stays
        /// orthographic even with orthographic set false, whereas Unity applies both.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            float h = 2 * m_OrthographicSize, w = h * aspect;
            return new Vector3((d.x / w + 0.5f) * pixelWidth + m_Rect.x * Screen.width, (d.y / h + 0.5f) * pixelHeight + m_Rect.y * Screen.height, d.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = 2 * m_OrthographicSize, w = h * aspect;
            Vector3 c = transform.position;
            return new Vector3(c.x + ((position.x - m_Rect.x * Screen.width) / Math.Max(1, pixelWidth) - 0.5f) * w,
                c.y + ((position.y - m_Rect.y * Screen.height) / Math.Max(1, pixelHeight) - 0.5f) * h, c.z + position.z);
        }
    }

    public class AudioClip : Object
    {
        internal AudioClip() { }
        public float length { get; internal set; }
    }

    /// <summary>Plays nothing: isPlaying is true after Play until Stop, or until clip.length seconds of scaled time have passed when not looping.</summary>
    public class AudioSource : Behaviour
    {
        [SerializeField] internal AudioClip m_Clip;
        [SerializeField] internal float m_Volume = 1;
        [SerializeField] internal bool m_Mute, m_Loop;
        bool playing;
        double startTime, oneShotEnd = double.MinValue;
        public AudioClip clip { get => m_Clip; set => m_Clip = value; }
        public float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }
        public bool mute { get => m_Mute; set => m_Mute = value; }
        public bool loop { get => m_Loop; set => m_Loop = value; }
        public bool isPlaying => isActiveAndEnabled && (World.time < oneShotEnd ||
            playing && m_Clip != null && (m_Loop || World.time - startTime < m_Clip.length));
        public void Play() { if (isActiveAndEnabled) { playing = true; startTime = World.time; } }
        public void Stop() { playing = false; oneShotEnd = double.MinValue; }
        public void PlayOneShot(AudioClip clip, float volumeScale = 1)
        {
            if (clip != null && isActiveAndEnabled) oneShotEnd = Math.Max(oneShotEnd, World.time + clip.length);
        }
        internal override void Disabled() => Stop();
    }

    /// <summary>
    /// Reads the game's data from EngineHost.ResourcesFolder. A TextAsset is the file &lt;path&gt;.json, .txt or .bytes.
    /// Art is not in the repository: a Sprite, Texture, AudioClip (1 s), Material, AnimationClip or RuntimeAnimatorController
    /// is a blank placeholder named after the last part of the path, one instance per path. Anything else missing is null.
    /// </summary>
    public static class Resources
    {
        static readonly string[] TextExtensions = { ".json", ".txt", ".bytes" };
        static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg" };
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        internal static void Clear() => cache.Clear();

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path) => Load(path, typeof(Object));
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            if (cache.TryGetValue(key, out Object found) && found) return found;
            Object made = null;
            // Object passes this test too, so the untyped Load(path) finds only text files and
            // never a placeholder, where Unity's returns any asset at the path.
            if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
            {
                // Only these three extensions count; Unity also imports .html, .htm, .xml, .csv,
                // .yaml and .fnt as text assets.
                foreach (string ext in TextExtensions)
                {
                    string file = Path.Combine(EngineHost.ResourcesFolder, path + ext);
                    if (File.Exists(file)) { made = ReadText(file, Last(path)); break; }
                }
            }
            else made = Placeholder(systemTypeInstance, Last(path));
            if (made != null) cache[key] = made;
            return made;
        }

        /// <summary>
        /// TextAssets: the text files under the folder. Sprites (and other art): one placeholder per image file under the
        /// folder, by file name; with no image files there, EngineHost.Setting("PlaceholderFrames", "16") placeholders
        /// named &lt;last part&gt;_0, _1, ... (enough for the frame indexes of the game's sprite animations).
        /// </summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(EngineHost.ResourcesFolder, path);
            var list = new List<T>();
            bool text = typeof(T).IsAssignableFrom(typeof(TextAsset));
            var files = Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories) : new string[0];
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string f in files)
            {
                string ext = Path.GetExtension(f).ToLowerInvariant();
                string rel = Path.Combine(path, Path.GetRelativePath(dir, f));
                rel = rel.Substring(0, rel.Length - ext.Length);
                if (text && Array.IndexOf(TextExtensions, ext) >= 0 || !text && Array.IndexOf(ImageExtensions, ext) >= 0)
                    if (Load(rel, typeof(T)) is T t) list.Add(t);
            }
            if (list.Count == 0 && !text && Placeholder(typeof(T), "") != null)
            {
                int n = int.TryParse(EngineHost.Setting("PlaceholderFrames", "16"), out int v) ? v : 16;
                for (int i = 0; i < n; i++) if (Load(path + "_" + i, typeof(T)) is T t) list.Add(t);
            }
            return list.ToArray();
        }

        static TextAsset ReadText(string file, string name)
        {
            byte[] bytes = File.ReadAllBytes(file);
            return new TextAsset(bytes, File.ReadAllText(file)) { name = name };
        }

        static string Last(string path) { int i = path.LastIndexOf('/'); return i < 0 ? path : path.Substring(i + 1); }

        static Object Placeholder(Type type, string name)
        {
            Object o;
            if (type == typeof(Sprite)) o = new Sprite { texture = new Texture2D(64, 64) { name = name } };
            else if (type == typeof(Texture2D) || type == typeof(Texture)) o = new Texture2D(64, 64);
            else if (type == typeof(AudioClip)) o = new AudioClip { length = 1 };
            else if (type == typeof(Material)) o = new Material((Shader)null);
            else if (type == typeof(AnimationClip)) o = new AnimationClip { length = 1 };
            else if (type == typeof(RuntimeAnimatorController)) o = new RuntimeAnimatorController();
            else return null;
            o.name = name;
            return o;
        }
    }
}
