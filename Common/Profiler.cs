/*
 * Measures elapsed milliseconds on TimerManager.RealTick, either from construction or from the
 * last Tick call. Each Tick overload restarts the measurement and logs the lap only when it
 * reaches the warning threshold, adding an error log once it reaches 5000 ms. Caller line, file
 * and member are filled in by the caller-info attributes. Time reads the running lap without
 * restarting it.
 */
using System.Runtime.CompilerServices;

namespace Common
{
	public class Profiler
	{
		/// <summary>
		/// Static, so all instances share it, and the uint constructor changes the threshold for
		/// every Profiler from then on.
		/// </summary>
		static uint m_iWarnningInterval = 30; //启用警告防止误导
		static uint m_iErrorInterval = 5000; //输出错误触发断点
		/// <summary>
		/// Field initializers run before either constructor body, so the first lap is counted from
		/// construction.
		/// </summary>
		long m_iStartTime = TimerManager.Instance.RealTick;

		public Profiler(uint kWarnningInterval)
		{
			m_iWarnningInterval = kWarnningInterval;
		}

		public Profiler()
		{
		}

		public long Time()
		{
			return TimerManager.Instance.RealTick - m_iStartTime;
		}

		public void Tick([CallerLineNumber] int ilineNumber = 0, [CallerFilePath] string kCaller = "",
			[CallerMemberName] string kMemberName = "")
		{
			long iLastTime = this.m_iStartTime;
			this.m_iStartTime = TimerManager.Instance.RealTick;

			long iDeltaTime = this.m_iStartTime - iLastTime;

			// With the default 30: a 29 ms lap returns silently, a 30 ms lap is logged as
			// performance, and only a lap of 5000 ms or more also logs an error.
			if (m_iWarnningInterval > iDeltaTime)
			{
				return;
			}

			LoggerLib.Performace("Cost Time: " + iDeltaTime, ilineNumber, kCaller, kMemberName);

			if (m_iErrorInterval > iDeltaTime)
			{
				return;
			}

			LoggerLib.Error("Cost Time: " + iDeltaTime, ilineNumber, kCaller, kMemberName);
		}

		public void Tick(object kObj, [CallerLineNumber] int ilineNumber = 0, [CallerFilePath] string kCaller = "",
			[CallerMemberName] string kMemberName = "")
		{
			long iLastTime = this.m_iStartTime;
			this.m_iStartTime = TimerManager.Instance.RealTick;

			long iDeltaTime = this.m_iStartTime - iLastTime;

			if (m_iWarnningInterval > iDeltaTime)
			{
				return;
			}

			LoggerLib.Performace(kObj, "Cost Time: " + iDeltaTime, ilineNumber, kCaller, kMemberName);

			if (m_iErrorInterval > iDeltaTime)
			{
				return;
			}

			LoggerLib.Error("Cost Time: " + iDeltaTime, ilineNumber, kCaller, kMemberName);
		}

		public void Tick(string kMsg, [CallerLineNumber] int ilineNumber = 0, [CallerFilePath] string kCaller = "",
			[CallerMemberName] string kMemberName = "")
		{
			long iLastTime = this.m_iStartTime;
			this.m_iStartTime = TimerManager.Instance.RealTick;

			long iDeltaTime = this.m_iStartTime - iLastTime;

			if (m_iWarnningInterval > iDeltaTime)
			{
				return;
			}

			LoggerLib.Performace(kMsg + " Cost Time: " + iDeltaTime, ilineNumber, kCaller, kMemberName);

			if (m_iErrorInterval > iDeltaTime)
			{
				return;
			}

			LoggerLib.Error("Cost Time: " + iDeltaTime, ilineNumber, kCaller, kMemberName);
		}
	}
}
