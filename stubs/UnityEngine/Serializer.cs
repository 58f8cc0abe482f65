// Stand-in for the Unity engine (not Unity's code): what Unity's serializer does for the scripts —
// default values for a new component's serialized fields, and the deep copy behind Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    static class Serializer
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        // Instance fields of any access level, declared by the type and its bases, stopping at the engine's own base classes.
        static FieldInfo[] Fields(Type type)
        {
            if (fieldCache.TryGetValue(type, out var f)) return f;
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component)
                 && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                list.AddRange(t.GetFields(Declared));
            return fieldCache[type] = list.ToArray();
        }

        // A plain class marked [Serializable] (not an engine object, delegate or .NET library type): stored by value.
        static bool IsPlainSerializable(Type t) =>
            t.IsClass && !t.IsAbstract && !t.IsArray && t.IsDefined(typeof(SerializableAttribute), false)
            && !typeof(Object).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly;

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        static bool IsSerialized(FieldInfo f) => f.IsPublic || f.IsDefined(typeof(SerializeField), false);

        // ------------------------------------------------------------ defaults

        /// <summary>Leaves no serialized field null: "" for strings, empty arrays and lists, a new instance for a
        /// [Serializable] class (filled the same way); engine object references stay null.</summary>
        internal static void FillDefaults(Component c) => Fill(c, Fields(c.GetType()));

        static void Fill(object o, IEnumerable<FieldInfo> fields)
        {
            foreach (var f in fields)
            {
                if (!IsSerialized(f)) continue;
                var v = f.GetValue(o);
                var n = Default(f.FieldType, v);
                if (!ReferenceEquals(n, v)) f.SetValue(o, n);
            }
        }

        static object Default(Type t, object v)
        {
            if (v == null)
            {
                if (t == typeof(string)) return "";
                if (t.IsArray && t.GetArrayRank() == 1) return Array.CreateInstance(t.GetElementType(), 0);
                if (IsList(t)) return Activator.CreateInstance(t);
                if (!IsPlainSerializable(t)) return null;
                v = Activator.CreateInstance(t, true);
            }
            var type = v.GetType();
            if (IsPlainSerializable(type))
                Fill(v, AllFields(type));
            else if (v is IList list && (type.IsArray || IsList(type)))
            {
                var elem = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                if (elem == typeof(string) || IsPlainSerializable(elem))
                    for (int i = 0; i < list.Count; i++) list[i] = Default(elem, list[i]);
            }
            return v;
        }

        static IEnumerable<FieldInfo> AllFields(Type type)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(Declared)) yield return f;
        }

        // ------------------------------------------------------------ Instantiate

        /// <summary>Deep-copies a GameObject with its children into the scene; returns the copy.
        /// References into the original's hierarchy are pointed at their copies.</summary>
        internal static GameObject Instantiate(GameObject source, (Vector3 position, Quaternion rotation)? place)
        {
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            Host.BeginDefer(); // Awake/OnEnable of the copies wait until the whole copy exists
            try
            {
                var root = Copy(source, null, map);
                foreach (var pair in map.ToList())
                {
                    if (!(pair.Key is Component from) || from is Transform) continue;
                    var to = (Component)pair.Value;
                    foreach (var f in Fields(from.GetType())) f.SetValue(to, CopyValue(f.GetValue(from), map));
                    to.OnCloned();
                }
                root._name = source._name + "(Clone)";
                root.tr.position = place?.position ?? source.tr.position;
                root.tr.rotation = place?.rotation ?? source.tr.rotation;
                return root;
            }
            finally { Host.EndDefer(); }
        }

        static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map)
        {
            var c = new GameObject(g._name) { tag = g.tag, active = g.active };
            if (parent != null) c.tr.SetParent(parent, false);
            if (g.tr is RectTransform) c.ReplaceTransform(new RectTransform());
            c.tr.CopyFrom(g.tr);
            map[g] = c;
            map[g.tr] = c.tr;
            foreach (var k in g.components)
            {
                if (k is Transform) continue;
                var copy = (Component)Activator.CreateInstance(k.GetType(), true);
                if (k is Behaviour kb) ((Behaviour)copy)._enabled = kb._enabled;
                map[k] = copy;
                c.Attach(copy);
            }
            foreach (var child in g.tr.children.ToList()) Copy(child.go, c.tr, map);
            return c;
        }

        // Arrays, lists and [Serializable] objects are copied; engine objects are mapped to their copies when they
        // are in the copied hierarchy (so are delegate targets); anything else is shared.
        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case null: return null;
                case string _: return v;
                case Object o: return map.TryGetValue(o, out var n) ? n : o;
                case Delegate d:
                    return Delegate.Combine(d.GetInvocationList().Select(x =>
                        x.Target is Object t && map.TryGetValue(t, out var nt) ? Delegate.CreateDelegate(x.GetType(), nt, x.Method) : x).ToArray());
                case Array a when a.Rank == 1:
                    var elem = a.GetType().GetElementType();
                    if (elem.IsPrimitive || elem.IsEnum) return a.Clone();
                    var arr = Array.CreateInstance(elem, a.Length);
                    for (int i = 0; i < a.Length; i++) arr.SetValue(CopyValue(a.GetValue(i), map), i);
                    return arr;
            }
            var type = v.GetType();
            if (IsList(type))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var x in (IList)v) list.Add(CopyValue(x, map));
                return list;
            }
            if (IsPlainSerializable(type))
            {
                var copy = RuntimeHelpers.GetUninitializedObject(type);
                foreach (var f in AllFields(type)) f.SetValue(copy, CopyValue(f.GetValue(v), map));
                return copy;
            }
            return v;
        }
    }
}
