// Stand-in for the Unity engine (not Unity's code): GameObject — name, tag, active state, components,
// and the Find functions over the scene list (prefab assets made by Host.Prefab are never found).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform tr;
        internal bool active = true;
        internal bool asset; // part of a prefab asset: outside the scene, gets no messages
        internal bool keep;  // DontDestroyOnLoad

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            _name = name;
            tr = new Transform { go = this };
            components.Add(tr);
            Host.roots.Add(this);
        }

        public GameObject gameObject => this;
        public Transform transform => tr;
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (tr._parent == null || tr._parent.go.activeInHierarchy);

        /// <summary>Activating sends Awake/OnEnable to the behaviours that become active.</summary>
        public void SetActive(bool value)
        {
            Alive();
            if (active == value) return;
            active = value;
            Host.RefreshTree(this);
        }

        public T AddComponent<T>() where T : Component
        {
            Alive();
            var type = typeof(T);
            if (typeof(Transform).IsAssignableFrom(type))
            {
                // A GameObject has one Transform; asking for a RectTransform turns it into one.
                if (type == typeof(RectTransform) && !(tr is RectTransform)) ReplaceTransform(new RectTransform());
                return (T)(Component)tr;
            }
            var c = (T)Activator.CreateInstance(type, true);
            Serializer.FillDefaults(c);
            Attach(c);
            return c;
        }

        internal void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                Host.behaviours.Add(b);
                Host.Refresh(b);
            }
        }

        internal void ReplaceTransform(Transform n)
        {
            var o = tr;
            n.go = this;
            n._parent = o._parent;
            foreach (var c in o.children) { c._parent = n; n.children.Add(c); }
            if (o._parent != null) o._parent.children[o._parent.children.IndexOf(o)] = n;
            n.CopyFrom(o);
            components[0] = tr = n;
            o.destroyed = true;
        }

        public T GetComponent<T>()
        {
            Alive();
            foreach (var c in components) if (c is T t) return t;
            return default;
        }

        /// <summary>Matches the component class's own name, case-sensitively ("Camera" is not the game's "camera").</summary>
        public Component GetComponent(string type)
        {
            Alive();
            return components.FirstOrDefault(c => c.GetType().Name == type);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) =>
            tr.Subtree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();

        /// <summary>
        /// Finds an active scene object by name ("Main Menu "), relative path ("GUI2/GUI Manager": each part is
        /// the parent of the next, anywhere in the scene) or root path ("/GUI2/Main Camera": the first part is a root).
        /// </summary>
        public static GameObject Find(string name)
        {
            bool rooted = name.StartsWith("/");
            var path = (rooted ? name.Substring(1) : name).Split('/');
            foreach (var g in Host.Walk())
                if (g.activeInHierarchy && Matches(g, path, rooted)) return g;
            return null;
        }

        static bool Matches(GameObject g, string[] path, bool rooted)
        {
            var t = g.tr;
            for (int i = path.Length - 1; i >= 0; i--, t = t._parent)
                if (t == null || t.go._name != path[i]) return false;
            return !rooted || t == null;
        }

        public static GameObject FindGameObjectWithTag(string tag) => Host.Walk().FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);

        internal void Alive()
        {
            if (destroyed)
                throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
        }
    }
}
