// A stand-in for the Unity engine: touches, screen, time and application; the host sets their values.
using System;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled,
    }

    public struct Touch
    {
        /// <summary>Screen pixels, origin at the bottom-left.</summary>
        public Vector2 position;

        public TouchPhase phase;

        public int fingerId;
    }

    public static class Input
    {
        /// <summary>This frame's touches, set by the host.</summary>
        public static Touch[] touches = new Touch[0];

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Screen
    {
        public static int width { get; private set; }

        public static int height { get; private set; }

        public static void SetResolution(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Application
    {
        public static string loadedLevelName;

        /// <summary>There is no browser here: the address is kept for the host and written out.</summary>
        public static string openedURL;

        public static void LoadLevel(string name) => loadedLevelName = name;

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("OpenURL " + url);
        }
    }
}
