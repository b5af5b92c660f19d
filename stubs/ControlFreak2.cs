// Replacement for the ControlFreak2 input asset: the host holds buttons, presses keys and moves the pointer.
using System.Collections.Generic;
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        /// <summary>Buttons and keys the host holds down, such as "Use" or "P".</summary>
        public static readonly HashSet<string> held = new HashSet<string>();
        static readonly Dictionary<KeyCode, int> pressedInFrame = new Dictionary<KeyCode, int>();
        public static Vector3 mousePosition;

        public static bool GetButton(string buttonName) => held.Contains(buttonName);

        public static bool GetKey(KeyCode key) => held.Contains(key.ToString());

        /// <summary>The host presses a key: GetKeyDown is true for it during the next frame.</summary>
        public static void PressKey(KeyCode key) => pressedInFrame[key] = Engine.frame + 1;

        public static bool GetKeyDown(KeyCode key) => pressedInFrame.TryGetValue(key, out int f) && f == Engine.frame;

        internal static void Reset()
        {
            held.Clear();
            pressedInFrame.Clear();
            mousePosition = default;
            CFCursor.visible = true;
            CFScreen.lockCursor = false;
        }
    }

    public static class CFCursor
    {
        public static bool visible = true;
    }

    public static class CFScreen
    {
        public static bool lockCursor;
    }
}
