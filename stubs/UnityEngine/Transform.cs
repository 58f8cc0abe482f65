// Stand-in for the Unity engine (not Unity's code): Transform and RectTransform — the parent/child tree
// with positions; a world position is the parent's plus the local one (no rotation or scale maths).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform() { }

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Vector3 localEulerAngles { get; set; }

        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.position + localPosition;
            set => localPosition = _parent == null ? value : value - _parent.position;
        }

        public Vector3 eulerAngles
        {
            get => _parent == null ? localEulerAngles : _parent.eulerAngles + localEulerAngles;
            set => localEulerAngles = _parent == null ? value : value - _parent.eulerAngles;
        }

        public Quaternion rotation { get => Quaternion.Euler(eulerAngles); set => eulerAngles = value.eulerAngles; }

        public Transform parent { get => _parent; set => SetParent(value, true); }
        public Transform root => _parent == null ? this : _parent.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        /// <summary>A direct child by name, active or not.</summary>
        public Transform Find(string name) => children.FirstOrDefault(c => c.go._name == name);

        /// <summary>
        /// Re-parents this object; it joins the scene or the prefab asset its new parent belongs to, and its
        /// behaviours get Awake/OnEnable as its active state in the hierarchy changes.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, _parent)) return;
            for (var t = p; t != null; t = t._parent) if (t == this) return; // would make a loop
            Vector3 pos = position, euler = eulerAngles;
            if (_parent != null) _parent.children.Remove(this);
            else { Host.roots.Remove(go); Host.assets.Remove(go); }
            _parent = p;
            bool asset = p != null ? p.go.asset : go.asset;
            if (p != null) p.children.Add(this);
            else (asset ? Host.assets : Host.roots).Add(go);
            foreach (var g in Subtree()) g.asset = asset;
            if (worldPositionStays) { position = pos; eulerAngles = euler; }
            Host.RefreshTree(go);
        }

        public void Translate(Vector3 translation) => localPosition += translation;

        // This object and all below it, depth-first.
        internal IEnumerable<GameObject> Subtree()
        {
            yield return go;
            foreach (var c in children)
                foreach (var g in c.Subtree()) yield return g;
        }

        internal void CopyFrom(Transform o)
        {
            localPosition = o.localPosition;
            localScale = o.localScale;
            localEulerAngles = o.localEulerAngles;
        }
    }

    /// <summary>The Transform of a uGUI object (AddComponent&lt;RectTransform&gt;() turns a Transform into one).</summary>
    public sealed class RectTransform : Transform
    {
        internal RectTransform() { }
    }
}
