// Stand-in of Unity's Input: the touches and released keys that the host set for this frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static Touch[] current = new Touch[0];
        static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        public static Touch[] touches => (Touch[])current.Clone();
        public static int touchCount => current.Length;
        public static Touch GetTouch(int index) => current[index];
        /// <summary>Follows touch 0 and stays where it was after release.</summary>
        public static Vector3 mousePosition { get; private set; }
        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);

        internal static void NextFrame(Touch[] frameTouches, KeyCode[] frameKeysUp)
        {
            current = frameTouches;
            // Unity also moves mousePosition with a real mouse; here only touch 0 moves it.
            if (current.Length > 0) mousePosition = current[0].position;
            keysUp.Clear();
            keysUp.UnionWith(frameKeysUp);
        }

        internal static void Reset()
        {
            NextFrame(new Touch[0], new KeyCode[0]);
            mousePosition = Vector3.zero;
        }
    }
}
