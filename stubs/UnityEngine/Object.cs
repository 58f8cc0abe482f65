// Stand-in for the Unity engine (not Unity's code): UnityEngine.Object with Unity's "fake null"
// (a destroyed object compares equal to null), Destroy / Instantiate / FindObjectOfType, and the inspector attributes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        int id = ++lastId;
        internal string _name = "";
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        static bool IsNull(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
        public override int GetHashCode() => id;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        /// <summary>Removes a GameObject (with its children) or a component at the end of the frame.</summary>
        public static void Destroy(Object obj) => Host.DestroyLater(obj, 0);

        /// <summary>Keeps the object's root (and so the object) through scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.go;
            if (go != null) go.transform.root.go.keep = true;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, (position, rotation));

        static Object Clone(Object original, (Vector3, Quaternion)? place)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject || original is Component) return Serializer.Instantiate(original, place);
            var copy = (Object)original.MemberwiseClone(); // textures, materials...: a shallow copy
            copy.id = ++lastId;
            copy._name = original._name + "(Clone)";
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object => (T)Found(typeof(T)).FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => Found(typeof(T)).Cast<T>().ToArray();

        // Active scene objects and their components (never prefab assets), as Unity's FindObjectsOfType.
        static IEnumerable<Object> Found(Type type)
        {
            foreach (var go in Host.Walk().ToList())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (var c in go.components) if (type.IsInstanceOfType(c)) yield return c;
            }
        }
    }

    /// <summary>Thrown when a script uses a GameObject or component after it was destroyed (as Unity does).</summary>
    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    // Inspector attribute: SerializeField, which has an effect here.
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
}
