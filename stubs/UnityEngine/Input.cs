// Stand-in for the Unity engine's Input and KeyCode: mouse, keys and axes as the player's commands set them for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Delete = 127,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Input
    {
        static readonly HashSet<int> buttons = new HashSet<int>(), buttonsDown = new HashSet<int>(), buttonsUp = new HashSet<int>();
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static Vector3 lastMouse;

        // Set by the player; stays until set again.
        public static Vector3 mousePosition { get; set; }

        // Player: press (down = true) or release a mouse button; Down/Up hold for the current frame only.
        public static void SetMouseButton(int button, bool down)
        {
            if (down) { if (buttons.Add(button)) buttonsDown.Add(button); }
            else if (buttons.Remove(button)) buttonsUp.Add(button);
        }
        // Player: press or release a key.
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) { if (keys.Add(key)) keysDown.Add(key); }
            else if (keys.Remove(key)) keysUp.Add(key);
        }
        // Player: an axis value for this frame ("Mouse ScrollWheel", "Mouse X"...).
        public static void SetAxis(string name, float value) => axes[name] = value;

        public static bool GetMouseButton(int b) => buttons.Contains(b);
        public static bool GetMouseButtonDown(int b) => buttonsDown.Contains(b);
        public static bool GetMouseButtonUp(int b) => buttonsUp.Contains(b);
        public static bool GetKey(KeyCode k) => keys.Contains(k);
        public static bool GetKeyDown(KeyCode k) => keysDown.Contains(k);
        public static bool GetKeyUp(KeyCode k) => keysUp.Contains(k);
        public static bool anyKey => keys.Count > 0 || buttons.Count > 0;
        public static bool anyKeyDown => keysDown.Count > 0 || buttonsDown.Count > 0;

        // "Mouse X"/"Mouse Y" are the mouse movement since the last frame (Unity's sensitivity 0.1) unless set.
        public static float GetAxis(string name)
        {
            if (axes.TryGetValue(name, out float v)) return v;
            if (name == "Mouse X") return (mousePosition.x - lastMouse.x) * 0.1f;
            if (name == "Mouse Y") return (mousePosition.y - lastMouse.y) * 0.1f;
            return 0f;
        }
        public static float GetAxisRaw(string name) => GetAxis(name);

        // End of a frame: the one-frame state goes.
        internal static void EndFrame()
        {
            buttonsDown.Clear(); buttonsUp.Clear(); keysDown.Clear(); keysUp.Clear(); axes.Clear();
            lastMouse = mousePosition;
        }
        internal static void Reset()
        {
            EndFrame(); buttons.Clear(); keys.Clear();
            mousePosition = lastMouse = Vector3.zero;
        }
    }
}
