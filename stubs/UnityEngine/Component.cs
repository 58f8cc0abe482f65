// Stand-in for the Unity engine (not Unity's code): Component (a part of a GameObject) and
// Behaviour (a component that can be enabled and disabled).
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject
        {
            get
            {
                if (destroyed)
                    throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
                return go;
            }
        }

        public Transform transform => gameObject.tr;
        public override string name { get => go._name; set => go._name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public T GetComponentInParent<T>()
        {
            for (var t = gameObject.tr; t != null; t = t._parent)
                foreach (var c in t.go.components) if (c is T found) return found;
            return default;
        }

        /// <summary>Called on a fresh copy made by Instantiate after its fields were copied.</summary>
        internal virtual void OnCloned() { }
    }

    public class Behaviour : Component
    {
        internal bool _enabled = true;

        /// <summary>For a script on an active object, enabling sends OnEnable.</summary>
        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (this is MonoBehaviour b) Host.Refresh(b);
            }
        }
    }
}
