/*
 * Keeps a process clock in DateTime ticks of 100 ns and exposes it in milliseconds. Start records
 * the local wall time as both the run start and the current time. Update then advances the current
 * time by frame deltas, and ResetTickTime snaps it back to the wall clock. Tick, RealTick, Day and
 * Week read this simulated clock, while GetLocalTick, TimeGetTime and TimeGetDay read
 * DateTime.Now, and the remaining helpers convert values the caller passes in.
 */
using System;

namespace Common
{
	public class TimerManager
	{
		/// <summary>
		/// new DateTime(m_iGMTEpoch) below has Unspecified kind, and subtraction ignores kind, so
		/// counts taken against DateTime.Now include the local UTC offset.
		/// </summary>
		private static readonly long m_iGMTEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;

		private static TimerManager m_kInstance;

		/// <summary> 一秒钟 </summary>
		public const long SECONDTICK = 1000;
		/// <summary> 一分钟 </summary>
		public const long MINUTETICK = 60000;
		/// <summary> 一小时 </summary>
		public const long HOURTICK = 3600000;
		/// <summary> 一天 </summary>
		public const long DAYTICK = 86400000;
		/// <summary> 江湖赛季 </summary>
		public const long JiangHuSeasonTick = DAYTICK * 30;

		private long m_iRunTimeTick;
		private long m_iCurrentTickTime;
		
		public static TimerManager Instance
		{
			get
			{
				return m_kInstance != null ? m_kInstance : (m_kInstance = new TimerManager());
			}
		}
		//返回毫秒
		public long RunTimeTick
		{
			get
			{
				// DateTime ticks are 100 ns each, so dividing by 10000 yields milliseconds.
				return this.m_iRunTimeTick / 10000;
			}
		}

		//起点初始化
		public void Start()
		{
			this.m_iCurrentTickTime = this.m_iRunTimeTick = DateTime.Now.Ticks;
		}
		//计算出来稳定时间，然后重置，不稳定只是单线程跑模拟，而不是用真实时间运行
		public void ResetTickTime()
		{
			this.m_iCurrentTickTime = DateTime.Now.Ticks;
		}

		public void Update(float dt)
		{
			// dt is in milliseconds: 16.7 adds 167000 ticks, and fractions below a millisecond
			// keep accumulating here until Tick divides them away.
			this.m_iCurrentTickTime += (int)(dt * 10000f);
		}

		public long Tick
		{
			get
			{
				return this.m_iCurrentTickTime / 10000;
			}

            set
            {
                // Takes milliseconds and stores ticks, which discards any sub-millisecond progress
                // built up by Update.
                this.m_iCurrentTickTime = value * 10000;
            }
		}

		public int Day
		{
			get
			{
				// Tick is already local time (DateTime.Now at Start, the server's own local clock
				// after), so it is read as it is, without a second shift to the local zone.
				return new DateTime(TimerManager.Instance.Tick * 10000).Day;
			}
		}

		public DayOfWeek Week
		{
			get
			{
				return new DateTime(TimerManager.Instance.Tick * 10000).DayOfWeek;
			}
		}

		//返回相对经历时间毫秒，换算单位
		public long RealTick
		{
			get
			{
				// Returns the milliseconds since Start on the simulated clock, with Start at 1000
				// and Tick at 1250 giving 250; if Tick was set below the start it logs and returns
				// 0 instead of a negative value.
				if (this.RunTimeTick > this.Tick)
				{
					LoggerLib.Error("Logic Error!");
					return 0;
				}
				return this.Tick - this.RunTimeTick;
			}
		}

		public long GetLocalTick
		{
			get
			{
				return System.DateTime.Now.Ticks / 10000;
			}
		}

		public System.DateTime GetLocalTime
		{
			get
			{
				return System.DateTime.Now.ToLocalTime();
			}
		}
		
		public long TimeGetTime
		{
			get
			{
				return (long)System.DateTime.Now.Subtract(new System.DateTime(m_iGMTEpoch)).TotalMilliseconds;
			}
		}

        public int TimeGetDay
        {
            get
            {
                return (int)System.DateTime.Now.Subtract(new System.DateTime(m_iGMTEpoch)).TotalDays;
            }
        }
		//转化秒数为本地时间
		public DateTime ConvertLocalDateTime(long seconds)
		{
			try
			{
				// Input is Unix seconds; 0 maps to DateTime.MinValue, and an out-of-range
				// AddSeconds exception lands there too.
				if (0 == seconds)
					return DateTime.MinValue;
				DateTime kStart = DateTime.MinValue;
				DateTime kDivision = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				return kDivision.AddSeconds(seconds).ToLocalTime();
			}
			catch
			{
				return DateTime.MinValue;
			}
		}

		public long GetLastLoginNextLogicTick(long iLastLoginTime)
		{
			//如果是0，代表之前没有登录过
			//返回本次登录的0点
			if (0 == iLastLoginTime)
			{
				// Takes DateTime.Now's fields but labels them UTC, returning midnight of the
				// current local day in milliseconds of DateTime ticks.
				return GetIntegralPoint(DateTime.Now).Ticks / 10000;

			}
			//获取_last_login天0点，后推一天，计算下一次的逻辑
			DateTime kTime = new DateTime(iLastLoginTime * 10000, DateTimeKind.Utc);
			DateTime kIntegralPointTime = GetIntegralPoint(kTime);

			return kIntegralPointTime.Ticks / 10000 + (DAYTICK);
		}

		//根据utc时间获取所对应(0点)的utc时间
		private DateTime GetIntegralPoint(DateTime utcDateTime)
		{
			return new DateTime(utcDateTime.Year, utcDateTime.Month, utcDateTime.Day, 0, 0, 0, DateTimeKind.Utc);
		}

		/// <summary>
		/// 获取下一个逻辑Tick
		/// </summary>
		public long GetNextLogicTick
		{
			get
			{
				DateTime kStart = new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				// Passing through whole seconds drops Tick's millisecond part before the day is
				// cut to midnight.
				DateTime timeStamp = kStart.AddSeconds(this.Tick / TimerManager.SECONDTICK);

				return GetIntegralPoint(timeStamp).Ticks / 10000 + (DAYTICK);
			}
		}

		//iSecondTime 大的时间  iFirstTime小的时间
		public bool IsSameWeek(long iFirstTime, long iSecondTime)
		{
			if (0 == iFirstTime || 0 == iSecondTime)
			{
				return false;
			}

			if (iSecondTime < iFirstTime)
			{
				LoggerLib.Error("Logic Error!");
				LoggerLib.Error(DebugHelper.GetStackTrace());
				return false;
			}

			if (iSecondTime == iFirstTime)
			{
				return true;
			}

			DateTime kFirstTime = TimerManager.Instance.ConvertLocalDateTime(iFirstTime);
			DateTime kSecondTime = TimerManager.Instance.ConvertLocalDateTime(iSecondTime);

			TimeSpan span = kSecondTime - kFirstTime;
			double iDays = span.TotalDays;

			// Sunday's DayOfWeek value 0 is remapped to 7 so weeks run Monday to Sunday.
			int iSecondTimeDay = System.Convert.ToInt32(kSecondTime.DayOfWeek);
			if (0 == iSecondTimeDay)
			{
				iSecondTimeDay = 7;
			}
            int iFirstTimeDay = System.Convert.ToInt32(kFirstTime.DayOfWeek);
			if (0 == iFirstTimeDay)
			{
				iFirstTimeDay = 7;
			}
			//如果时间跨度小于7天
			//1、大的星期数大于小的星期数
			//第一种情况：(1周日 (星期天是0)) (2周一 (star day>end day))
			//第二种情况：(1周三) (2周四还没到)
			//2、大的星期数小于小的星期数
			//(1周日) (2下角落 周天就加7天能大于了)

			if (iDays >= 7 || iFirstTimeDay > iSecondTimeDay)
			{
				return false;
			}
			return true;
		}

		public bool IsSameDay(long millisecond1, long millisecond2)
		{
			if (0 == millisecond1 || 0 == millisecond2)
				return false;

			// Unlike ConvertLocalDateTime, these inputs are milliseconds of DateTime ticks, and
			// calendar fields are compared with no zone shift.
			DateTime kTIme1 = new DateTime(millisecond1 * 10000);
			DateTime kTime2 = new DateTime(millisecond2 * 10000);
			if (kTIme1.Day != kTime2.Day)
				return false;
			if (kTIme1.Month != kTime2.Month)
				return false;
			if (kTIme1.Year != kTime2.Year)
				return false;
			return true;
		}

		public bool GetDayCountBetweenTwoGMT(long iFirstTime, long iSecondTime, out int iDayCount)
		{
			iDayCount = 0;
			if (iFirstTime >= iSecondTime)
			{
				LoggerLib.Error("Logic Error!");
				return false;
			}

			DateTime kFirstTime = TimerManager.Instance.ConvertLocalDateTime(iFirstTime);
			DateTime kSecondTime = TimerManager.Instance.ConvertLocalDateTime(iSecondTime);

			TimeSpan span = kSecondTime.Subtract(kFirstTime);
			// span.Days counts whole 24-hour spans, so 23:00 to 01:00 the next day gives 0, fails
			// the Day check below and ends with iDayCount 1.
			iDayCount = span.Days;  //相差天数
			if (0 < iDayCount)
			{
				return true;
			}
			if (kFirstTime.Day == kSecondTime.Day)
			{
				return true;
			}
			iDayCount = 1;
			return true;
		}

		public string ParseLocalTimeToString(ulong ulTime, string kParseTitle = "yyyy.MM.dd HH:mm:ss")
		{
			double d = (double)ulTime;
			// Jan. 1, 1970 is where the unixtime start
			System.DateTime time = new System.DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();

			// Add unixTime (number of seconds since Jan. 1, 1970)
			time = time.AddSeconds(d).ToLocalTime();

			// This is in your local timezone
			return time.ToString(kParseTitle);
		}
		
		//返回本地标准时间的string
		public static string TickTimeToString(long kTick, string kParseTitle = "yyyy.MM.dd HH:mm:ss")
		{
			return TickToDataTime(kTick).ToString(kParseTitle);
		}
		//传入本地标准时间，store的创建时间
		public static DateTime TickToDataTime(long millisecond)
		{
			// Input is milliseconds of DateTime ticks; the sign is dropped, and the integer
			// division cuts anything below a second.
			millisecond = Math.Abs(millisecond);
			DateTime kStart = new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			DateTime startTimeutc = TimeZoneInfo.ConvertTime(kStart, TimeZoneInfo.Local);
			return startTimeutc.AddSeconds(millisecond / SECONDTICK);
		}
		//计算2个Tick的差值返回时间结构
		public static TimeSpan TickDeltaToTimeSpan(long kTick1, long kTick2)
		{
			// The order of arguments does not matter: 5000 and 2000 give a 3-second span.
			return new TimeSpan(Math.Abs((kTick1 - kTick2) * 10000));
		}
		//计算2个Tick的差值返回格式化时间字符串
		public static string TickDeltaToTimeString(long kTick1, long kTick2, string kParseTitle = @"hh\:mm\:ss")
		{
			// The default hh format shows only the hours component, so whole days are left out of
			// the string.
			return TickDeltaToTimeSpan(kTick1, kTick2).ToString(kParseTitle);
		}
		//传入标准时间，计算当前时间并按照最大数量级的方式返回时间差
		public static string TickToNowTimeDif(long millisecond)
		{
			string dif;
			// Only the largest nonzero unit is shown, so 1 day 5 hours prints as one day ago; a
			// future time gives negative parts that fall through to the seconds branch.
			TimeSpan ts = TimeSpan.FromMilliseconds(TimerManager.Instance.Tick - millisecond);
			if (ts.Days >= 1)
			{
				dif = string.Format("{0}天前", ts.Days);
			}
			else if (ts.Hours >= 1)
			{
				dif = string.Format("{0}小时前", ts.Hours);
			}
			else if (ts.Minutes >= 1)
			{
				dif = string.Format("{0}分钟前", ts.Minutes);
			}
			else
			{
				dif = string.Format("{0}秒钟前", ts.Seconds);
			}
			return dif;
		}
		//计算表格时间
		public static string TickToTime(long kTick)
		{
			// Hours are not capped at 24 and nothing is zero-padded: 90061000 ms gives 90061 s and
			// prints 25:1:1.
			int iSecond = (int)(kTick / TimerManager.SECONDTICK);
			int h = iSecond/3600;
			int m = (iSecond/60)%60;
			int s = iSecond %60;
			return $"{h}:{m}:{s}";
		}
	}
}
