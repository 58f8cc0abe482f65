// Stand-in for the Unity engine (not Unity's code): Input as set by the Host one frame at a time
// (keys, mouse buttons and position); there are never touches.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, KeypadEnter = 271,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Menu = 319, Mouse0 = 323, Mouse1, Mouse2,
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly bool[] mouseDown = new bool[3], mouseHeld = new bool[3], mouseUp = new bool[3];

        /// <summary>In pixels, origin at the bottom left; it stays where the host last put it.</summary>
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key) => Mouse(key, mouseDown) ?? down.Contains(key);
        public static bool GetKey(KeyCode key) => Mouse(key, mouseHeld) ?? held.Contains(key);
        public static bool GetKeyUp(KeyCode key) => Mouse(key, mouseUp) ?? up.Contains(key);
        public static bool GetMouseButtonDown(int button) => Button(mouseDown, button);
        public static bool GetMouseButton(int button) => Button(mouseHeld, button);
        public static bool GetMouseButtonUp(int button) => Button(mouseUp, button);
        public static bool anyKey => held.Count > 0 || Array.IndexOf(mouseHeld, true) >= 0;
        public static bool anyKeyDown => down.Count > 0 || Array.IndexOf(mouseDown, true) >= 0;

        public static int touchCount => 0;
        public static bool touchSupported => false;
        public static bool multiTouchEnabled { get; set; }
        public static Touch[] touches => new Touch[0];
        public static Touch GetTouch(int index) => throw new ArgumentOutOfRangeException(nameof(index), "Index out of bounds (there are no touches).");

        static bool Button(bool[] state, int button) => button >= 0 && button < 3 && state[button];
        static bool? Mouse(KeyCode key, bool[] state) => key >= KeyCode.Mouse0 && key <= KeyCode.Mouse2 ? state[key - KeyCode.Mouse0] : (bool?)null;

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
            down.Clear(); held.Clear(); up.Clear();
            Array.Clear(mouseDown); Array.Clear(mouseHeld); Array.Clear(mouseUp);
        }
    }
}
