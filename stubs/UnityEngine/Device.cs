// Stand-in for the engine's device classes: Screen (a fixed landscape screen of the UI's 1334x750 reference size),
// Input (the mouse button goes down and up on what EngineHost.Touch names; the host clicks and types through EngineHost), SystemInfo (a stable
// device id, no battery reading) and GUIUtility's copy buffer.
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return 1334; } }
        public static int height { get { return 750; } }
    }

    public enum TouchPhase { Began = 0 }

    public struct Touch
    {
        public TouchPhase phase { get; }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static int touchCount { get { return 0; } }

        public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
        /// <summary>The object EngineHost.Touch put the finger on, and the frames left of that touch: 2 in the frame
        /// it goes down, 1 in the frame it lifts.</summary>
        internal static GameObject s_kTouched;
        internal static int s_iTouchFrames;

        public static bool GetMouseButtonDown(int button) { return button == 0 && s_iTouchFrames == 2; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && s_iTouchFrames == 1; }
    }

    public static class SystemInfo
    {
        /// <summary>A stable id for this machine and data folder.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                using (SHA1 sha = SHA1.Create())
                {
                    byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + EngineHost.DataFolder));
                    StringBuilder sb = new StringBuilder();
                    foreach (byte b in h) sb.Append(b.ToString("x2"));
                    return sb.ToString();
                }
            }
        }
        public static float batteryLevel { get { return -1f; } }
    }

    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }
}
