// Stand-in for Unity's engine: UnityEngine.Input (and KeyCode): an input state that the host and
// tests set through the plain setters below; Engine.Frame clears the "this frame" edges at its end.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        Mouse0 = 323, Mouse1, Mouse2,
    }

    public static class Input
    {
        const int Buttons = 7;
        static readonly bool[] s_mouse = new bool[Buttons], s_mouseDown = new bool[Buttons], s_mouseUp = new bool[Buttons];
        static readonly HashSet<KeyCode> s_keys = new HashSet<KeyCode>(), s_keysDown = new HashSet<KeyCode>();
        static readonly HashSet<string> s_buttons = new HashSet<string>(), s_buttonsDown = new HashSet<string>();
        static readonly Dictionary<string, float> s_axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; set; }
        // A per-frame delta: cleared at the end of each frame.
        public static Vector2 mouseScrollDelta { get; set; }
        public static int touchCount { get; set; }

        static int Check(int button) => button >= 0 && button < Buttons ? button : throw new ArgumentException("Invalid mouse button index " + button);
        public static bool GetMouseButton(int button) => s_mouse[Check(button)];
        public static bool GetMouseButtonDown(int button) => s_mouseDown[Check(button)];
        public static bool GetMouseButtonUp(int button) => s_mouseUp[Check(button)];
        // Pressing makes GetMouseButtonDown true, releasing makes GetMouseButtonUp true, until the frame ends.
        public static void SetMouseButton(int button, bool down)
        {
            Check(button);
            if (down && !s_mouse[button]) s_mouseDown[button] = true;
            if (!down && s_mouse[button]) s_mouseUp[button] = true;
            s_mouse[button] = down;
        }

        public static bool GetKey(KeyCode key) => s_keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => s_keysDown.Contains(key);
        public static void SetKey(KeyCode key, bool down)
        {
            if (down && s_keys.Add(key)) s_keysDown.Add(key);
            if (!down) s_keys.Remove(key);
        }

        /// <summary>
        /// A button name that was never set gives false here, where Unity throws ArgumentException
        /// for a button not set up in the Input Manager.
        /// </summary>
        public static bool GetButton(string name) => s_buttons.Contains(name);
        public static bool GetButtonDown(string name) => s_buttonsDown.Contains(name);
        public static void SetButton(string name, bool down)
        {
            if (down && s_buttons.Add(name)) s_buttonsDown.Add(name);
            if (!down) s_buttons.Remove(name);
        }

        // An axis keeps the value set for it; "Mouse ScrollWheel" follows mouseScrollDelta.y unless set.
        public static float GetAxis(string axisName)
        {
            // An axis that was never set gives 0 here (the scroll wheel aside), where Unity throws
            // ArgumentException for an axis not set up in the Input Manager. A value that was set
            // comes back unsmoothed.
            if (s_axes.TryGetValue(axisName, out float v)) return v;
            return axisName == "Mouse ScrollWheel" ? mouseScrollDelta.y : 0f;
        }
        public static void SetAxis(string axisName, float value) => s_axes[axisName] = value;

        internal static void EndFrame()
        {
            Array.Clear(s_mouseDown, 0, Buttons);
            Array.Clear(s_mouseUp, 0, Buttons);
            s_keysDown.Clear();
            s_buttonsDown.Clear();
            mouseScrollDelta = Vector2.zero;
        }

        internal static void Reset()
        {
            EndFrame();
            Array.Clear(s_mouse, 0, Buttons);
            s_keys.Clear();
            s_buttons.Clear();
            s_axes.Clear();
            mousePosition = Vector3.zero;
            touchCount = 0;
        }
    }
}
