// Stand-in for Unity's input: the host sets the mouse, keys, typed text and touches for the
// next frame; the game's scripts read them; Engine clears the per-frame state after the frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Backspace, Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position, deltaPosition;
        public float deltaTime;
        public TouchPhase phase;
    }

    public static class Input
    {
        // Pixels from the bottom left of the screen.
        public static Vector3 mousePosition;
        public static bool mouseDown, mouseUp;
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static string inputString = "";
        public static Touch[] touches = new Touch[0];

        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        internal static void EndFrame()
        {
            mouseDown = mouseUp = false;
            keys.Clear();
            inputString = "";
            touches = new Touch[0];
        }
    }
}
