// Stand-in for the Unity engine (not Unity's code): UnityEngine.Object with Unity's "fake null"
// (a destroyed object compares equal to null), Destroy / Instantiate / FindObjectsOfType, and the inspector attributes.
using System;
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

        /// <summary>Removes a GameObject (with its children) or a component at the end of the frame.</summary>
        public static void Destroy(Object obj) => Host.DestroyLater(obj);

        /// <summary>Keeps the GameObject's root (and so the object) through scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject;
            if (go != null) go.transform.root.go.keep = true;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, (position, rotation));

        static Object Clone(Object original, (Vector3, Quaternion)? place)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            return Serializer.Instantiate((GameObject)original, place);
        }

        /// <summary>The components of that type on active scene objects (never prefab assets).</summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            Host.Walk().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
    }

    /// <summary>Thrown when a script uses a GameObject or component after it was destroyed (as Unity does).</summary>
    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    // Inspector attribute: SerializeField, which has an effect here.
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
}
