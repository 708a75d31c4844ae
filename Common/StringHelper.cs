namespace Common
{
	/// <summary>
	/// Checks on account names and passwords typed on the login screens. An account name is
	/// 4 to 16 case-sensitive letters or digits; a password is 6 to 16 letters or digits.
	/// </summary>
	public static class StringHelper
	{
		public const int USERNAME_MIN_SIZE = 4;
		public const int USERNAME_MAX_SIZE = 16;
		public const int PASSWORD_MIN_SIZE = 6;
		public const int PASSWORD_MAX_SIZE = 16;

		/// <summary>
		/// bLog为false时不记录错误，用于只想知道输入是否像账号名的地方
		/// </summary>
		public static bool CheckUserNameSize(string kUserName, bool bLog = true)
		{
			if (kUserName.Length >= USERNAME_MIN_SIZE && kUserName.Length <= USERNAME_MAX_SIZE)
			{
				return true;
			}
			if (bLog)
			{
				LoggerLib.Warn(string.Format("用户名长度应为{0}-{1}:{2}", USERNAME_MIN_SIZE, USERNAME_MAX_SIZE, kUserName.Length));
			}
			return false;
		}

		public static bool CheckUserNameFormat(string kUserName)
		{
			return IsLetterOrNumber(kUserName);
		}

		public static bool CheckPasswordSize(string kPassword)
		{
			return kPassword.Length >= PASSWORD_MIN_SIZE && kPassword.Length <= PASSWORD_MAX_SIZE;
		}

		public static bool CheckPasswordFormat(string kPassword)
		{
			return IsLetterOrNumber(kPassword);
		}

		/// <summary> 常用汉字 0x4E00-0x9FA5 </summary>
		public static bool IsChinese(char c)
		{
			return c >= 0x4E00 && c <= 0x9FA5;
		}

		/// <summary> 非空且只有数字0-9 </summary>
		public static bool IsNumber(string kContent)
		{
			if (string.IsNullOrEmpty(kContent))
			{
				return false;
			}
			foreach (char c in kContent)
			{
				if (c < '0' || c > '9')
				{
					return false;
				}
			}
			return true;
		}

		/// <summary> ASCII letters and digits only; an empty string passes, the size checks refuse it </summary>
		private static bool IsLetterOrNumber(string kContent)
		{
			foreach (char c in kContent)
			{
				bool bLetter = (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
				bool bNumber = c >= '0' && c <= '9';
				if (!bLetter && !bNumber)
				{
					return false;
				}
			}
			return true;
		}
	}
}
