// Stand-in for Unity's player loop, messages, coroutines and Invoke (UnityEngine), for running the game's scripts without Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string method;
        internal object wait;
        internal int waitFrame;
        internal double until;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>Keeps a coroutine waiting while keepWaiting is true (checked once a frame).</summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    /// <summary>The world of the stand-in engine: objects, the frame loop, messages, coroutines, invokes, destroys and scene loads.</summary>
    internal static class World
    {
        internal sealed class InvokeCall { internal MonoBehaviour owner; internal string method; internal double due; }
        internal sealed class SceneEntry { internal string name; internal Action build; }
        internal sealed class Load { internal int index; internal AsyncOperation op; internal int steps; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<Component> comps = new List<Component>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<InvokeCall> invokes = new List<InvokeCall>();
        static readonly List<(Object obj, double due)> pendingDestroy = new List<(Object, double)>();
        internal static readonly SortedDictionary<int, SceneEntry> scenes = new SortedDictionary<int, SceneEntry>();
        static readonly List<Load> loads = new List<Load>();
        internal static Scene activeScene = new Scene { index = -1 };

        internal static int frame;
        internal static double time, unscaledTime, fixedAccumulator;
        internal static float timeScale = 1, deltaTime, fixedDeltaTime = 0.02f;
        internal static bool inFixedStep, unloading;
        internal const float FrameTime = 1f / 60f;

        /// <summary>Forgets every object without messages and puts the clock, lists and build list back to the start.</summary>
        internal static void Clear()
        {
            foreach (GameObject g in objects) g.destroyed = true;
            foreach (Component c in comps) c.destroyed = true;
            objects.Clear(); roots.Clear(); comps.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear();
            pendingDestroy.Clear(); scenes.Clear(); loads.Clear(); Physics2DWorld.contacts.Clear();
            activeScene = new Scene { index = -1 };
            frame = 0; time = unscaledTime = fixedAccumulator = 0; timeScale = 1; deltaTime = 0; fixedDeltaTime = 0.02f; inFixedStep = false;
        }

        // ---- the frame ----
        internal static void RunFrame()
        {
            frame++;
            Input.BeginFrame();
            // Every frame lasts exactly 1/60 s of unscaled time here, so deltaTime is always 1/60
            // times timeScale, whereas Unity measures the real time between frames.
            deltaTime = FrameTime * timeScale;
            time += deltaTime;
            unscaledTime += FrameTime;

            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.live && !mb.started && !mb.destroyed) { mb.started = true; Send(mb, "Start"); }

            if (timeScale > 0)
            {
                fixedAccumulator += deltaTime;
                // Catch-up is capped at ten fixed steps a frame, and any leftover above one step
                // is then dropped, while Unity bounds it through Time.maximumDeltaTime instead.
                // With the default 0.02 s step and 1/60 s frames, the accumulator gains about
                // 0.0167 each frame, so five of every six frames run one step and the sixth runs
                // none.
                for (int n = 0; fixedAccumulator >= fixedDeltaTime - 1e-6 && n < 10; n++)
                {
                    fixedAccumulator -= fixedDeltaTime;
                    inFixedStep = true;
                    Each("FixedUpdate");
                    inFixedStep = false;
                    Physics2DWorld.Step(fixedDeltaTime);
                    Resume(typeof(WaitForFixedUpdate));
                }
                if (fixedAccumulator > fixedDeltaTime) fixedAccumulator = 0; // more steps than the cap: drop the backlog
            }
            Each("Update");
            Resume(null);
            RunInvokes();
            Each("LateUpdate");
            Resume(typeof(WaitForEndOfFrame));
            RunDestroys();
            RunLoads();
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.live && mb.started && !mb.destroyed) Send(mb, message);
        }

        // ---- messages ----
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>The method of that name taking at most one parameter, private too, on the class or a base class below MonoBehaviour.</summary>
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Declared))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) { found = m; break; }
            return methods[(type, name)] = found;
        }

        /// <summary>Calls the message if the behaviour has it (an IEnumerator result runs as a coroutine); an exception is logged. Returns whether it had it.</summary>
        internal static bool Send(MonoBehaviour mb, string name, object arg = null)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return false;
            try
            {
                object r = m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
                if (r is IEnumerator e) StartCoroutine(mb, e, null);
            }
            catch (Exception e) { Debug.LogException(e); }
            return true;
        }

        // ---- activation ----
        /// <summary>Sends Awake/OnEnable or OnDisable to every object of the subtree whose active state differs from the last one sent.</summary>
        internal static void Refresh(GameObject root)
        {
            foreach (GameObject g in root.Tree(true))
            {
                if (g.destroyed) continue;
                bool now = g.activeInHierarchy;
                if (now == g.shown) continue;
                g.shown = now;
                foreach (Component c in g.components.ToArray())
                {
                    if (c.destroyed || c.go != g) continue;
                    if (now) { if (!g.activeInHierarchy) break; Wake(c); }
                    else if (c is Behaviour b) Sleep(b, true);
                }
            }
        }

        internal static void Wake(Component c)
        {
            if (!(c is Behaviour b)) return;
            if (!b.awoken) { b.awoken = true; if (b is MonoBehaviour mb) Send(mb, "Awake"); }
            if (b.m_Enabled && !b.live && !b.destroyed && b.go.shown) { b.live = true; if (b is MonoBehaviour mb) Send(mb, "OnEnable"); }
        }

        static void Sleep(Behaviour b, bool deactivated)
        {
            if (deactivated && b is MonoBehaviour owner) StopCoroutines(co => co.owner == owner);
            if (!b.live) return;
            b.live = false;
            b.Disabled();
            if (b is MonoBehaviour mb) Send(mb, "OnDisable");
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.go == null || !b.go.shown || !b.awoken || b.destroyed) return;
            if (b.m_Enabled) Wake(b); else Sleep(b, false);
        }

        // ---- destroy ----
        internal static void QueueDestroy(Object obj, float t) => pendingDestroy.Add((obj, time + t));

        static void RunDestroys()
        {
            for (int i = 0; i < pendingDestroy.Count;)
            {
                var (obj, due) = pendingDestroy[i];
                if (due > time + 1e-6) { i++; continue; }
                pendingDestroy.RemoveAt(i);
                DestroyNow(obj);
                i = 0;
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                List<GameObject> tree = go.Tree(true);
                foreach (GameObject g in tree)
                    foreach (Component c in g.components.ToArray()) if (c is Behaviour b) Sleep(b, true);
                foreach (GameObject g in tree)
                    foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Send(mb, "OnDestroy");
                if (go.destroyed) return;
                go.transform.Attach(null);
                roots.Remove(go.transform);
                foreach (GameObject g in tree) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
                objects.RemoveAll(g => g.destroyed);
            }
            else if (obj is Component c)
            {
                if (c is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
                if (c is Behaviour b) { Sleep(b, true); if (b is MonoBehaviour mb && mb.awoken) Send(mb, "OnDestroy"); }
                c.go?.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
            comps.RemoveAll(x => x.destroyed);
            behaviours.RemoveAll(x => x.destroyed);
            coroutines.RemoveAll(x => x.owner.destroyed);
            invokes.RemoveAll(x => x.owner.destroyed);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string method)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (mb.destroyed || !mb.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = mb, routine = routine, method = method };
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(Predicate<Coroutine> which)
        {
            foreach (Coroutine c in coroutines) if (which(c)) c.done = true;
            coroutines.RemoveAll(c => c.done);
        }

        static void Advance(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (c.done) return;
            if (!more) { Finish(c); return; }
            object y = c.routine.Current;
            c.waitFrame = frame;
            if (y is WaitForSeconds w) c.until = time + w.seconds;
            else if (y is IEnumerator nested) y = StartCoroutine(c.owner, nested, null);
            if (y is Coroutine child && child.done) y = null;
            c.wait = y;
        }

        static void Finish(Coroutine c)
        {
            c.done = true;
            coroutines.Remove(c);
            foreach (Coroutine waiter in coroutines.ToArray())
                if (waiter.wait == c && !waiter.done) Advance(waiter);
        }

        /// <summary>Resumes the coroutines waiting for this phase: null = the frame phase after Update.</summary>
        static void Resume(Type phase)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (!c.owner || !c.owner.go.activeInHierarchy) { c.done = true; coroutines.Remove(c); continue; }
                object w = c.wait;
                bool ready;
                if (w is WaitForFixedUpdate || w is WaitForEndOfFrame) ready = w.GetType() == phase;
                else if (phase != null || frame <= c.waitFrame) ready = false;
                else if (w is WaitForSeconds) ready = time >= c.until - 1e-6;
                else if (w is AsyncOperation op) ready = op.isDone;
                else if (w is Coroutine child) ready = child.done;
                else ready = true;
                if (ready) Advance(c);
            }
        }

        // ---- invoke ----
        static void RunInvokes()
        {
            foreach (InvokeCall call in invokes.ToArray())
            {
                if (call.due > time + 1e-6 || !invokes.Remove(call) || call.owner.destroyed) continue;
                MethodInfo m = FindMethod(call.owner.GetType(), call.method);
                if (m == null || m.GetParameters().Length != 0) Debug.LogError("Trying to Invoke method: " + call.owner.GetType().Name + "." + call.method + " couldn't be called.");
                else Send(call.owner, call.method);
            }
        }

        // ---- finding ----
        internal static Object FindObjectOfType(Type type)
        {
            foreach (GameObject g in objects)
            {
                if (!g.activeInHierarchy) continue;
                if (type.IsInstanceOfType(g)) return g;
                foreach (Component c in g.components)
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.m_Enabled)) return c;
            }
            return null;
        }

        internal static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            bool rooted = name.StartsWith("/");
            foreach (Transform r in roots.ToArray())
                if (r.gameObject.active)
                    foreach (GameObject g in r.gameObject.Tree(false))
                        if (Matches(g.transform, path, rooted)) return g;
            return null;
        }

        static bool Matches(Transform t, string[] path, bool rooted)
        {
            int i = path.Length - 1;
            for (; i >= 0 && path[i].Length > 0; i--, t = t.p)
                if (t == null || t.name != path[i]) return false;
            return !rooted || t == null;
        }

        // ---- scenes ----
        internal static int SceneIndex(string name)
        {
            foreach (var s in scenes) if (s.Value.name == name) return s.Key;
            return -1;
        }

        internal static AsyncOperation RequestLoad(int index, bool async)
        {
            if (!scenes.ContainsKey(index))
            {
                Debug.LogError("Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings.");
                return null;
            }
            var load = new Load { index = index, op = async ? new AsyncOperation() : null };
            loads.Add(load);
            return load.op;
        }

        static void RunLoads()
        {
            if (loads.Count == 0) return;
            Load l = loads[0];
            if (l.op != null && (l.op.progress < 0.9f || !l.op.allowSceneActivation))
            {
                // Async progress is counted in frames, not in loading work: it rises by 0.1 a
                // frame up to 0.9, so the scene builds during the tenth RunLoads at the earliest,
                // and later while allowSceneActivation is false, whereas Unity's progress follows
                // the real background load.
                l.op.progress = Math.Min(0.9f, ++l.steps / 10f);
                return;
            }
            loads.RemoveAt(0);
            LoadNow(l.index);
            if (l.op != null) { l.op.progress = 1; l.op.isDone = true; }
        }

        /// <summary>Destroys every root not marked DontDestroyOnLoad, then builds the scene.</summary>
        internal static void LoadNow(int index)
        {
            unloading = true;
            foreach (Transform r in roots.ToArray())
                if (!r.destroyed && !r.gameObject.dontDestroy) DestroyNow(r.gameObject);
            unloading = false;
            SceneEntry s = scenes[index];
            activeScene = new Scene { index = index, sceneName = s.name };
            try { s.build?.Invoke(); }
            catch (Exception e) { Debug.LogException(e); }
        }
    }
}
