// Stand-in for UnityEngine.Debug: log lines to the console (messages to standard output; warnings, errors and
// exceptions to standard error).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        static readonly object s_kLock = new object();

        static void Write(System.IO.TextWriter w, string prefix, object message)
        {
            lock (s_kLock) w.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
        }

        public static void Log(object message) { Write(Console.Out, "", message); }
        public static void LogFormat(string format, params object[] args) { Write(Console.Out, "", string.Format(format, args)); }
        public static void LogWarning(object message) { Write(Console.Error, "Warning: ", message); }
        public static void LogError(object message) { Write(Console.Error, "Error: ", message); }
        public static void LogException(Exception exception) { Write(Console.Error, "Exception: ", exception); }
    }
}
