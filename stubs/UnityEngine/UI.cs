// Stand-in for the Unity engine (not Unity's code): the few uGUI types the scripts use (Text, RawImage, Button),
// UnityEvent, and EventSystem — plain data; a Host.Tap on a Button's object invokes its onClick.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    /// <summary>A list of listeners. Instantiate copies it, pointing listeners on copied objects at the copies
    /// (as Unity does for the calls wired in the inspector).</summary>
    [Serializable]
    public class UnityEvent
    {
        readonly List<Action> calls = new List<Action>();
        public void AddListener(Action call) => calls.Add(call);
        public void Invoke() { foreach (var call in calls.ToArray()) call(); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class RawImage : Behaviour
    {
        public Texture texture { get; set; }
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem { }
}
