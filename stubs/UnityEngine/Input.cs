// Stand-in for Unity's input: it answers what the engine's part set for the current frame.
namespace UnityEngine
{
    public static class Input
    {
        public static bool mouseButtonDown;
        public static Touch[] touches = new Touch[0];

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseButtonDown;
        }

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
}
