// Stand-in for Unity's Component, Behaviour and MonoBehaviour (UnityEngine), for running the game's scripts without Unity.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public override string name { get => go is null ? base.name : go.name; set { if (go is null) base.name = value; else go.name = value; } }
        public string tag { get => go.tag; set => go.tag = value; }
        public bool CompareTag(string tag) => go.CompareTag(tag);
        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>(bool includeInactive = false) => go.GetComponentInParent<T>(includeInactive);
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.SendMessage(methodName, value, options);
    }

    public class Behaviour : Component
    {
        [SerializeField] internal bool m_Enabled = true;
        /// <summary>awoken: Awake sent; live: OnEnable sent and no OnDisable since.</summary>
        internal bool awoken, live;

        /// <summary>Setting it fires OnEnable/OnDisable when the GameObject is active.</summary>
        public bool enabled
        {
            get => m_Enabled;
            set { if (m_Enabled == value) return; m_Enabled = value; World.EnabledChanged(this); }
        }
        public bool isActiveAndEnabled => m_Enabled && go != null && go.activeInHierarchy;
        /// <summary>Called when the behaviour stops being active and enabled (engine components reset their state here).</summary>
        internal virtual void Disabled() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the first step now, then resumes after Update each frame as the yielded value says.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => World.StartCoroutine(this, routine, null);
        /// <summary>Starts the IEnumerator method of that name (private too).</summary>
        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            var m = World.FindMethod(GetType(), methodName);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            return World.StartCoroutine(this, routine, methodName);
        }
        public void StopCoroutine(string methodName) => World.StopCoroutines(c => c.owner == this && c.method == methodName);
        public void StopCoroutine(IEnumerator routine) => World.StopCoroutines(c => c.owner == this && c.routine == routine);
        public void StopCoroutine(Coroutine routine) => World.StopCoroutines(c => c == routine);
        public void StopAllCoroutines() => World.StopCoroutines(c => c.owner == this);

        /// <summary>Calls the named method (private too) after time seconds of scaled time.</summary>
        public void Invoke(string methodName, float time) => World.invokes.Add(new World.InvokeCall { owner = this, method = methodName, due = World.time + time });
        public void CancelInvoke() => World.invokes.RemoveAll(i => i.owner == this);
        public void CancelInvoke(string methodName) => World.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        public bool IsInvoking(string methodName) => World.invokes.Exists(i => i.owner == this && i.method == methodName);

        public static void print(object message) => Debug.Log(message);
    }
}
