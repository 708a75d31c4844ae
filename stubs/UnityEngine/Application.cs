// Stand-in for UnityEngine.Application: the program's folders (under EngineHost.DataFolder), version, platform,
// network reachability and the log callback.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17,
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public enum SystemLanguage { Chinese = 6, English = 10, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;
        public static event Action<bool> focusChanged;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback a = logMessageReceived;
            if (a != null) a(condition, stackTrace, type);
            a = logMessageReceivedThreaded;
            if (a != null) a(condition, stackTrace, type);
        }

        static string Folder(string name)
        {
            string p = Path.Combine(EngineHost.DataFolder, name);
            Directory.CreateDirectory(p);
            return p.Replace('\\', '/');
        }

        public static string persistentDataPath { get { return Folder("persistent"); } }
        public static string streamingAssetsPath { get { return Folder("StreamingAssets"); } }
        public static string dataPath { get { return Folder("Data"); } }
        public static string temporaryCachePath { get { return Folder("cache"); } }
        public static string consoleLogPath { get { return Path.Combine(Folder("logs"), "Player.log"); } }

        /// <summary>The version of the installed program (the shell), Major.Minor.Build.Revision.</summary>
        public static string version { get { return "1.0.0.0"; } }
        public static string unityVersion { get { return "2020.3.0f1"; } }
        public static string identifier { get { return "com.game.client"; } }
        public static string productName { get { return "Game"; } }
        public static string companyName { get { return "Game"; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return false; } }
        public static bool isFocused { get { return true; } }
        public static SystemLanguage systemLanguage { get { return SystemLanguage.ChineseSimplified; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;

        public static NetworkReachability internetReachability
        {
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        /// <summary>Quitting is asked of the host: the stand-in logs it and raises quitting; the frames go on until the host stops.</summary>
        public static void Quit() { Quit(0); }

        public static void Quit(int exitCode)
        {
            Debug.Log("Application.Quit(" + exitCode + ")");
            Action a = quitting;
            if (a != null) a();
        }

        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
    }
}
