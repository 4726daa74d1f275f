// Stand-in for the Unity engine's Input and KeyCode: mouse, keys and axes as the player's commands set them for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        LeftShift = 304,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Input
    {
        static readonly HashSet<int> buttons = new HashSet<int>(), buttonsDown = new HashSet<int>();
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static Vector3 lastMouse;

        // Set by the player; stays until set again.
        public static Vector3 mousePosition { get; set; }

        // Player: press (down = true) or release a mouse button; Down holds for the current frame only.
        public static void SetMouseButton(int button, bool down)
        {
            if (down) { if (buttons.Add(button)) buttonsDown.Add(button); }
            else buttons.Remove(button);
        }
        // Player: press or release a key.
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) keys.Add(key);
            else keys.Remove(key);
        }

        public static bool GetMouseButton(int b) => buttons.Contains(b);
        public static bool GetMouseButtonDown(int b) => buttonsDown.Contains(b);
        public static bool GetKey(KeyCode k) => keys.Contains(k);

        // "Mouse X"/"Mouse Y" are the mouse movement since the last frame (Unity's sensitivity 0.1).
        public static float GetAxis(string name)
        {
            if (name == "Mouse X") return (mousePosition.x - lastMouse.x) * 0.1f;
            if (name == "Mouse Y") return (mousePosition.y - lastMouse.y) * 0.1f;
            return 0f;
        }

        // End of a frame: the one-frame state goes.
        internal static void EndFrame()
        {
            buttonsDown.Clear();
            lastMouse = mousePosition;
        }
        internal static void Reset()
        {
            EndFrame(); buttons.Clear(); keys.Clear();
            mousePosition = lastMouse = Vector3.zero;
        }
    }
}
