// Stand-in for the Unity engine (not Unity's code): Input as set by the Host one frame at a time
// (keys, mouse buttons and position); there are never touches.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
        RightArrow = 275, LeftArrow,
    }

    public enum TouchPhase { Began, Ended = 3 }

    public struct Touch
    {
        public Vector2 position { get; }
        public TouchPhase phase { get; }
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();
        static bool mouseDown, mouseHeld, mouseUp;

        /// <summary>In pixels, origin at the bottom left; it stays where the host last put it.</summary>
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;

        public static int touchCount => 0;
        public static Touch GetTouch(int index) => throw new ArgumentOutOfRangeException(nameof(index), "Index out of bounds (there are no touches).");

        internal static void SetMouse(Vector3 position, bool pressed, bool holding, bool released)
        {
            mousePosition = position;
            mouseDown = pressed;
            mouseHeld = holding;
            mouseUp = released;
        }

        // End of frame: keys and buttons are set for one frame only.
        internal static void Clear()
        {
            down.Clear(); held.Clear();
            mouseDown = mouseHeld = mouseUp = false;
        }
    }
}
