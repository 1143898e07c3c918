// Stand-in for Unity's GameObject (UnityEngine), for running the game's scripts without Unity.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, dontDestroy, prefabRoot;
        /// <summary>Whether the activation messages of this object were last sent as active (so each change fires once).</summary>
        internal bool shown = true;
        readonly Transform m_Transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            m_Transform = (Transform)Attach(new Transform());
            World.objects.Add(this);
            World.roots.Add(m_Transform);
        }

        public Transform transform => m_Transform;
        public GameObject gameObject => this;
        /// <summary>The active scene (objects that the host made before any load lie in a loaded untitled one); while a load destroys that scene's objects, not loaded (for an object kept by DontDestroyOnLoad it stays loaded).</summary>
        public Scene scene => new Scene { index = World.activeScene.index, sceneName = World.activeScene.sceneName, unloading = World.unloading && !m_Transform.root.gameObject.dontDestroy };
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool CompareTag(string tag) => this.tag == tag;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (m_Transform.p == null || m_Transform.p.gameObject.activeInHierarchy);
        /// <summary>Active up to a root of prefabs (EngineHost.MarkPrefabs): an asset, never woken, whose active parts lookups find.</summary>
        bool activeInPrefab => active && !destroyed && m_Transform.p != null && (m_Transform.p.gameObject.prefabRoot || m_Transform.p.gameObject.activeInPrefab);

        /// <summary>Fires OnEnable/OnDisable (and a first Awake) on the behaviours of every object below whose activeInHierarchy changes.</summary>
        public void SetActive(bool value)
        {
            if (destroyed || active == value) return;
            active = value;
            World.Refresh(this);
        }

        /// <summary>An active object by name, or by path ("A/B", "/Root/B") when the name holds '/'.</summary>
        public static GameObject Find(string name) => World.Find(name);

        internal Component Attach(Component c)
        {
            c.go = this;
            components.Add(c);
            World.comps.Add(c);
            if (c is MonoBehaviour mb) World.behaviours.Add(mb);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType)
        {
            if (destroyed) return null;
            foreach (RequireComponent r in componentType.GetCustomAttributes<RequireComponent>(true))
                if (r.type != null && GetComponent(r.type) == null) AddComponent(r.type);
            Component c = Attach((Component)Activator.CreateInstance(componentType, true));
            if (shown) World.Wake(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            return default;
        }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponents<T>() { var list = new List<T>(); foreach (Component c in components) if (c is T t) list.Add(t); return list.ToArray(); }

        /// <summary>Self first, then children depth-first in child order; inactive objects skipped unless includeInactive.</summary>
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            foreach (GameObject g in Tree(includeInactive)) { T t = g.GetComponent<T>(); if (t != null) return t; }
            return default;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            foreach (GameObject g in Tree(includeInactive)) foreach (Component c in g.components) if (c is T t) list.Add(t);
            return list.ToArray();
        }
        /// <summary>Self, then each ancestor; inactive objects skipped unless includeInactive.</summary>
        public T GetComponentInParent<T>(bool includeInactive = false)
        {
            for (Transform t = m_Transform; t != null; t = t.p)
                if (includeInactive || t.gameObject.activeInHierarchy) { T c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
            return default;
        }

        internal List<GameObject> Tree(bool includeInactive)
        {
            var list = new List<GameObject>();
            if (includeInactive || activeInHierarchy || activeInPrefab) Collect(list, includeInactive);
            return list;
        }
        void Collect(List<GameObject> list, bool includeInactive)
        {
            list.Add(this);
            foreach (Transform c in m_Transform.children.ToArray())
                if (includeInactive || c.gameObject.active) c.gameObject.Collect(list, includeInactive);
        }

        /// <summary>Calls the named method (private too) on every MonoBehaviour of this object.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) received |= World.Send(mb, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }
}
