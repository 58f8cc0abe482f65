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
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();
        static readonly bool[] mouseDown = new bool[3], mouseHeld = new bool[3], mouseUp = new bool[3];

        /// <summary>In pixels, origin at the bottom left; it stays where the host last put it.</summary>
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetMouseButtonDown(int button) => Button(mouseDown, button);
        public static bool GetMouseButton(int button) => Button(mouseHeld, button);
        public static bool GetMouseButtonUp(int button) => Button(mouseUp, button);

        public static int touchCount => 0;
        public static Touch GetTouch(int index) => throw new ArgumentOutOfRangeException(nameof(index), "Index out of bounds (there are no touches).");

        static bool Button(bool[] state, int button) => button >= 0 && button < 3 && state[button];

        internal static void SetMouse(Vector3 position, bool pressed, bool holding, bool released)
        {
            mousePosition = position;
            mouseDown[0] = pressed;
            mouseHeld[0] = holding;
            mouseUp[0] = released;
        }

        // End of frame: keys and buttons are set for one frame only.
        internal static void Clear()
        {
            down.Clear(); held.Clear();
            Array.Clear(mouseDown); Array.Clear(mouseHeld); Array.Clear(mouseUp);
        }
    }
}
