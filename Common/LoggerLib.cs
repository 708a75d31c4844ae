/*
 * Every public method here forwards to Write with its level name. The caller-info attributes let
 * the compiler fill in the calling line, file path and member, so callers pass only the message.
 * Write prints just the file name of that path.
 */
using System;
using System.Runtime.CompilerServices;

namespace Common
{
	/// <summary>
	/// The scripts' log: each level writes one line to the console with the caller's file, line and member.
	/// </summary>
	public static class LoggerLib
	{
		/// <summary>
		/// Serialises console output so that lines from the network loops and other threads are
		/// written one whole line at a time.
		/// </summary>
		static readonly object m_kLock = new object();

		static void Write(string kLevel, object kMsg, int ilineNumber, string kCaller, string kMemberName)
		{
			lock (m_kLock)
			{
				Console.WriteLine("[{0}] {1} ({2}:{3} {4})", kLevel, kMsg, System.IO.Path.GetFileName(kCaller), ilineNumber, kMemberName);
			}
		}

		/// <summary>
		/// The caller-info parameters must stay optional and last; a caller that passes them
		/// explicitly gets its own values printed instead.
		/// </summary>
		public static void Error(object kMsg, [CallerLineNumber] int ilineNumber = 0, [CallerFilePath] string kCaller = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Error", kMsg, ilineNumber, kCaller, kMemberName);
		}

		public static void Warn(object kMsg, [CallerLineNumber] int ilineNumber = 0, [CallerFilePath] string kCaller = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Warn", kMsg, ilineNumber, kCaller, kMemberName);
		}

		public static void Info(object kMsg, [CallerLineNumber] int ilineNumber = 0, [CallerFilePath] string kCaller = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Info", kMsg, ilineNumber, kCaller, kMemberName);
		}

		public static void Debug(object kMsg, [CallerLineNumber] int ilineNumber = 0, [CallerFilePath] string kCaller = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Debug", kMsg, ilineNumber, kCaller, kMemberName);
		}

		public static void Core(object kMsg, [CallerLineNumber] int ilineNumber = 0, [CallerFilePath] string kCaller = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Core", kMsg, ilineNumber, kCaller, kMemberName);
		}

		public static void Performace(object kMsg, [CallerLineNumber] int ilineNumber = 0, [CallerFilePath] string kCaller = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Performace", kMsg, ilineNumber, kCaller, kMemberName);
		}

		/// <summary>
		/// With two arguments, an int as the second binds to the one-message overload as the line
		/// number; any other second argument lands here joined by a space.
		/// </summary>
		public static void Performace(object kObj, object kMsg, [CallerLineNumber] int ilineNumber = 0, [CallerFilePath] string kCaller = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Performace", kObj + " " + kMsg, ilineNumber, kCaller, kMemberName);
		}
	}
}
