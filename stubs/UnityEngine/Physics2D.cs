// Stand-in for Unity's 2D physics (Rigidbody2D, Collider2D, BoxCollider2D, Collision2D) and the 3D collider/body types (UnityEngine), for running the game's scripts without Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Simulates 2D bodies and box colliders once per physics step. Physics2DWorld.Step applies
    /// forces and velocities to every active, simulated Rigidbody2D and moves its transform. It
    /// then tests every pair of enabled box colliders, pushes dynamic bodies apart, and sends
    /// Enter, Stay and Exit trigger or collision messages from the contacts it keeps between steps.
    /// The 3D types hold no physics at all.
    /// </summary>
    public enum ForceMode2D { Force, Impulse }

    [Flags]
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezePosition = 3, FreezeRotation = 4, FreezeAll = 7 }

    /// <summary>A body moved each physics step: gravity (-9.81 * gravityScale on y), forces, impulses, constraints; its velocity moves the transform.</summary>
    public class Rigidbody2D : Component
    {
        [SerializeField] internal float m_Mass = 1, m_GravityScale = 1;
        [SerializeField] internal bool m_IsKinematic, m_Simulated = true;
        [SerializeField] internal RigidbodyConstraints2D m_Constraints;
        internal Vector2 force;
        internal float torque;

        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public float mass { get => m_Mass; set => m_Mass = value > 0 ? value : 0.0001f; }
        public float gravityScale { get => m_GravityScale; set => m_GravityScale = value; }
        public bool isKinematic { get => m_IsKinematic; set => m_IsKinematic = value; }
        public bool simulated { get => m_Simulated; set => m_Simulated = value; }
        public RigidbodyConstraints2D constraints { get => m_Constraints; set => m_Constraints = value; }
        public Vector2 position { get => transform.position; set => transform.position = new Vector3(value.x, value.y, transform.position.z); }

        /// <summary>Force: applied over the next physics step (velocity += force/mass*dt); Impulse: velocity += force/mass now. No effect on kinematic bodies.</summary>
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (m_IsKinematic) return;
            if (mode == ForceMode2D.Impulse) velocity += force / m_Mass; else this.force += force;
        }
        public void AddTorque(float torque, ForceMode2D mode = ForceMode2D.Force)
        {
            if (m_IsKinematic) return;
            // Angular impulse here divides by mass, where Unity divides by the body's rotational
            // inertia, so spin from AddTorque differs from Unity's.
            if (mode == ForceMode2D.Impulse) angularVelocity += torque / m_Mass; else this.torque += torque;
        }
        internal bool Dynamic => !m_IsKinematic && m_Simulated;
    }

    public class Collider2D : Behaviour
    {
        [SerializeField] internal bool m_IsTrigger;
        [SerializeField] internal Vector2 m_Offset;
        public bool isTrigger { get => m_IsTrigger; set => m_IsTrigger = value; }
        public Vector2 offset { get => m_Offset; set => m_Offset = value; }
        /// <summary>The Rigidbody2D on this object or the nearest parent.</summary>
        public Rigidbody2D attachedRigidbody => go?.GetComponentInParent<Rigidbody2D>(true);
        /// <summary>
        /// A collider that does not override this is skipped by Step and never touches anything in
        /// this stub; only BoxCollider2D overrides it.
        /// </summary>
        internal virtual bool Box(out Vector2 min, out Vector2 max) { min = max = default; return false; }
    }

    /// <summary>An axis-aligned box: center = position + offset*lossyScale, extents = size*|lossyScale|/2 (rotation ignored).</summary>
    public class BoxCollider2D : Collider2D
    {
        [SerializeField] internal Vector2 m_Size = Vector2.one;
        public Vector2 size { get => m_Size; set => m_Size = value; }
        internal override bool Box(out Vector2 min, out Vector2 max)
        {
            Vector3 s = transform.lossyScale;
            Vector2 c = (Vector2)transform.position + Vector2.Scale(m_Offset, s);
            Vector2 e = new Vector2(Math.Abs(m_Size.x * s.x), Math.Abs(m_Size.y * s.y)) / 2;
            min = c - e; max = c + e;
            return true;
        }
    }

    /// <summary>What OnCollisionEnter2D receives: the other side of the contact.</summary>
    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public Collider2D otherCollider { get; internal set; }
        public Rigidbody2D rigidbody { get; internal set; }
        public Rigidbody2D otherRigidbody { get; internal set; }
        public Vector2 relativeVelocity { get; internal set; }
        public GameObject gameObject => collider?.gameObject;
        public Transform transform => collider?.transform;
    }

    /// <summary>3D collider: only its enabled flag (no 3D physics).</summary>
    public class Collider : Component
    {
        [SerializeField] internal bool m_Enabled = true;
        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
    }
    public class BoxCollider : Collider { }

    /// <summary>3D body: position and MovePosition only (no 3D physics).</summary>
    public class Rigidbody : Component
    {
        public Vector3 position { get => transform.position; set => transform.position = value; }
        /// <summary>
        /// Moves the transform at once, unlike Unity, where MovePosition takes effect during the
        /// next physics step.
        /// </summary>
        public void MovePosition(Vector3 position) => transform.position = position;
    }

    /// <summary>The 2D physics step: integrate bodies, then find box overlaps and send trigger/collision messages.</summary>
    internal static class Physics2DWorld
    {
        internal const float Gravity = -9.81f, Skin = 0.01f;
        /// <summary>Contacts of the last step, keyed by the pair (lower instance id first); value: trigger or not.</summary>
        internal static readonly Dictionary<(Collider2D, Collider2D), bool> contacts = new Dictionary<(Collider2D, Collider2D), bool>();

        sealed class Entry { internal Collider2D col; internal Rigidbody2D rb; internal Vector2 min, max; }

        internal static void Step(float dt)
        {
            foreach (Component c in World.comps.ToArray())
            {
                if (!(c is Rigidbody2D rb) || rb.destroyed || !rb.m_Simulated || !rb.go.activeInHierarchy) continue;
                Vector2 v = rb.velocity;
                float w = rb.angularVelocity;
                if (!rb.m_IsKinematic)
                {
                    // Gravity is the fixed Gravity constant and no drag is applied, whereas Unity
                    // uses the settable Physics2D.gravity and each body's drag.
                    v += rb.force / rb.m_Mass * dt + new Vector2(0, Gravity * rb.m_GravityScale * dt);
                    w += rb.torque / rb.m_Mass * dt;
                }
                rb.force = Vector2.zero; rb.torque = 0;
                if ((rb.m_Constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = 0;
                if ((rb.m_Constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = 0;
                if ((rb.m_Constraints & RigidbodyConstraints2D.FreezeRotation) != 0) w = 0;
                rb.velocity = v; rb.angularVelocity = w;
                Transform t = rb.transform;
                if (v.x != 0 || v.y != 0) t.position += (Vector3)(v * dt);
                if (w != 0) t.rotation = Quaternion.Euler(0, 0, w * dt) * t.rotation;
            }

            var entries = new List<Entry>();
            foreach (Component c in World.comps)
                if (c is Collider2D col && !col.destroyed && col.m_Enabled && col.go.activeInHierarchy && col.Box(out Vector2 min, out Vector2 max))
                    entries.Add(new Entry { col = col, rb = col.attachedRigidbody, min = min, max = max });

            var now = new Dictionary<(Collider2D, Collider2D), bool>();
            var events = new List<(Entry a, Entry b, bool trigger, string kind)>();
            for (int i = 0; i < entries.Count; i++)
                for (int j = i + 1; j < entries.Count; j++)
                {
                    Entry a = entries[i], b = entries[j];
                    if ((a.rb == null && b.rb == null) || a.rb == b.rb) continue;
                    float dx = Math.Min(a.max.x, b.max.x) - Math.Max(a.min.x, b.min.x);
                    float dy = Math.Min(a.max.y, b.max.y) - Math.Max(a.min.y, b.min.y);
                    bool trigger = a.col.m_IsTrigger || b.col.m_IsTrigger;
                    if (trigger) { if (dx <= 0 || dy <= 0) continue; }
                    else
                    {
                        bool da = a.rb != null && a.rb.Dynamic, db = b.rb != null && b.rb.Dynamic;
                        if ((!da && !db) || dx <= -Skin || dy <= -Skin) continue;
                        if (dx > 0 && dy > 0) Separate(entries, a, b, da, db, dx, dy);
                    }
                    var key = a.col.GetInstanceID() < b.col.GetInstanceID() ? (a.col, b.col) : (b.col, a.col);
                    now[key] = trigger;
                    events.Add((a, b, trigger, contacts.ContainsKey(key) ? "Stay" : "Enter"));
                }

            foreach (var old in contacts)
                if (!now.ContainsKey(old.Key))
                {
                    Entry a = new Entry { col = old.Key.Item1, rb = Body(old.Key.Item1) }, b = new Entry { col = old.Key.Item2, rb = Body(old.Key.Item2) };
                    events.Add((a, b, old.Value, "Exit"));
                }
            contacts.Clear();
            foreach (var pair in now) contacts[pair.Key] = pair.Value;

            foreach (var (a, b, trigger, kind) in events)
            {
                string message = (trigger ? "OnTrigger" : "OnCollision") + kind + "2D";
                Deliver(a, b, message, trigger);
                Deliver(b, a, message, trigger);
            }
        }

        static Rigidbody2D Body(Collider2D c) => c.go != null && !c.go.destroyed ? c.attachedRigidbody : null;

        /// <summary>Pushes the dynamic body (or both, half each) out along the axis of least penetration and stops its velocity into the surface.</summary>
        static void Separate(List<Entry> entries, Entry a, Entry b, bool da, bool db, float dx, float dy)
        {
            bool alongX = dx < dy;
            float ca = alongX ? a.min.x + a.max.x : a.min.y + a.max.y, cb = alongX ? b.min.x + b.max.x : b.min.y + b.max.y;
            float dir = ca < cb ? -1 : 1, depth = alongX ? dx : dy, share = da && db ? 0.5f : 1f;
            if (da) Push(entries, a.rb, alongX, dir * depth * share);
            if (db) Push(entries, b.rb, alongX, -dir * depth * share);
        }

        static void Push(List<Entry> entries, Rigidbody2D rb, bool alongX, float amount)
        {
            if ((rb.m_Constraints & (alongX ? RigidbodyConstraints2D.FreezePositionX : RigidbodyConstraints2D.FreezePositionY)) != 0) return;
            Vector2 d = alongX ? new Vector2(amount, 0) : new Vector2(0, amount);
            rb.transform.position += (Vector3)d;
            Vector2 v = rb.velocity;
            if (alongX && v.x * amount < 0) v.x = 0;
            if (!alongX && v.y * amount < 0) v.y = 0;
            rb.velocity = v;
            foreach (Entry e in entries) if (e.rb == rb) { e.min += d; e.max += d; }
        }

        /// <summary>Sends the message to every MonoBehaviour on the collider's object and on its body's object (if another one).</summary>
        static void Deliver(Entry self, Entry other, string message, bool trigger)
        {
            object arg = trigger ? (object)other.col : new Collision2D
            {
                collider = other.col, otherCollider = self.col, rigidbody = other.rb, otherRigidbody = self.rb,
                relativeVelocity = (other.rb ? other.rb.velocity : Vector2.zero) - (self.rb ? self.rb.velocity : Vector2.zero)
            };
            var targets = new List<GameObject> { self.col.go };
            if (self.rb != null && self.rb.go != self.col.go) targets.Add(self.rb.go);
            foreach (GameObject g in targets)
            {
                if (g == null || g.destroyed || !g.activeInHierarchy) continue;
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed) World.Send(mb, message, arg);
            }
        }
    }
}
