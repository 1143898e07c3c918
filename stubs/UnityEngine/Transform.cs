// Stand-in for Unity's Transform (UnityEngine), for running the game's scripts without Unity.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World, Self }

    /// <summary>Parent, child order and local position/rotation/scale; world values apply each parent's scale, rotation and position.</summary>
    public class Transform : Component, IEnumerable
    {
        internal Vector3 lp, ls = Vector3.one;
        internal Quaternion lr = Quaternion.identity;
        internal Transform p;
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform() { }

        public Transform parent { get => p; set => SetParent(value); }
        public Transform root { get { Transform t = this; while (t.p != null) t = t.p; return t; } }
        public int childCount => children.Count;
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        /// <summary>Keeps the world position, rotation and scale (like Unity).</summary>
        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == this.p) return;
            for (Transform t = parent; t != null; t = t.p)
                if (t == this) { Debug.LogError("Cannot make a transform a child of itself or of its own children."); return; }
            Vector3 wp = position, wsc = lossyScale; Quaternion wr = rotation;
            bool ddol = root.gameObject.dontDestroy;
            Attach(parent);
            if (parent == null) gameObject.dontDestroy = ddol;
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                ls = parent == null ? wsc : Div(wsc, parent.lossyScale);
            }
            World.Refresh(gameObject);
        }

        /// <summary>Moves this transform under np (or to the roots) without activation messages or position changes.</summary>
        internal void Attach(Transform np)
        {
            if (p is null) World.roots.Remove(this); else p.children.Remove(this);
            p = np;
            if (np is null) World.roots.Add(this); else np.children.Add(this);
        }

        /// <summary>A child by name, or a path of child names separated by '/'; inactive children included.</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public Vector3 localPosition { get => lp; set => lp = value; }
        public Quaternion localRotation { get => lr; set => lr = value.Normal(); }
        public Vector3 localScale { get => ls; set => ls = value; }
        public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
        /// <summary>
        /// World scale here is just the component-wise product of the local scales up the chain,
        /// ignoring rotation; Unity's lossyScale works from the world matrix, so the two differ
        /// once a child is rotated under a parent with unequal x, y and z scale (a parent scale of
        /// (2,1,1) and a child turned 90° about z give (2,1,1) here, while Unity reports about
        /// (1,2,1)).
        /// </summary>
        public Vector3 lossyScale => p == null ? ls : Vector3.Scale(p.lossyScale, ls);
        public Vector3 position
        {
            get => p == null ? lp : p.TransformPoint(lp);
            set => lp = p == null ? value : p.InverseTransformPoint(value);
        }
        /// <summary>Setting a zero quaternion (new Quaternion()) gives the identity.</summary>
        public Quaternion rotation
        {
            get => p == null ? lr : p.rotation * lr;
            set => lr = (p == null ? value.Normal() : Quaternion.Inverse(p.rotation) * value.Normal()).Normal();
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        public Vector3 TransformPoint(Vector3 local) => position + rotation * Vector3.Scale(lossyScale, local);
        public Vector3 InverseTransformPoint(Vector3 world) => Div(Quaternion.Inverse(rotation) * (world - position), lossyScale);
        static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(b.x != 0 ? a.x / b.x : 0, b.y != 0 ? a.y / b.y : 0, b.z != 0 ? a.z / b.z : 0);

        /// <summary>Self space: the translation is turned by this transform's rotation first.</summary>
        public void Translate(Vector3 translation) => Translate(translation, Space.Self);
        public void Translate(Vector3 translation, Space relativeTo) => position += relativeTo == Space.Self ? rotation * translation : translation;
        public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) lr = (lr * q).Normal(); else rotation = q * rotation;
        }
        public void SetPositionAndRotation(Vector3 position, Quaternion rotation) { this.position = position; this.rotation = rotation; }
        public bool IsChildOf(Transform parent) { for (Transform t = this; t != null; t = t.p) if (t == parent) return true; return false; }
    }
}
