// Stand-in for UnityEngine.Application: the program's folders (under EngineHost.DataFolder), version and network
// reachability.
using System;
using System.IO;

namespace UnityEngine
{
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        static string Folder(string name)
        {
            string p = Path.Combine(EngineHost.DataFolder, name);
            Directory.CreateDirectory(p);
            return p.Replace('\\', '/');
        }

        public static string persistentDataPath { get { return Folder("persistent"); } }
        public static string streamingAssetsPath { get { return Folder("StreamingAssets"); } }

        /// <summary>The version of the installed program (the shell), Major.Minor.Build.Revision.</summary>
        public static string version { get { return "1.0.0.0"; } }

        public static NetworkReachability internetReachability
        {
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }
    }
}
