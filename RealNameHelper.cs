/*
 * Validates a real name and an 18-character identity number, and derives an age from the number's
 * birth date, using string checks, parsing and the local clock.
 */
using System;
using System.Text.RegularExpressions;
using Protocol;

public static class RealNameHelper
{
    /// <summary>
    /// 是否绑定身份
    /// </summary>
    /// <param name="kRealName">真实姓名</param>
    /// <param name="kIdentityCard">身份证</param>
    public static bool CheckIsBindRealName(string kRealName, string kIdentityCard)
    {
        // Either value equal to the empty string gives false; any other text counts as bound.
        if (kRealName == "")
            return false;

        if (kIdentityCard == "")
            return false;

        return true;
    }

    /// <summary>
    /// 检测真实姓名合法
    /// </summary>
    /// <param name="kRealName"></param>
    public static bool CheckRealNameVaild(string kRealName)
    {
        // Matches 2 to 10 characters, each inside the character range written in the pattern, with
        // nothing before or after.
        string kPattern = "^[一-龥]{2,10}$";
        Regex kRegex = new Regex(kPattern);
        return kRegex.IsMatch(kRealName);
    }

    /// <summary>
    /// 检测身份证合法性
    /// </summary>
    /// <param name="kIdentityCard"></param>
    public static bool CheckIdentityCardVaild(string kIdentityCard)
    {
        if (kIdentityCard.Length != 18)
            return false;

        var kArea =
            "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";

        long kNumber = 0;
        // The first 17 characters must parse to at least 10^16, which rules out a leading 0. The
        // whole string, with x or X turned into 0, must also parse.
        if (!long.TryParse(kIdentityCard.Remove(17), out kNumber) ||
            kNumber < Math.Pow(10, 16) ||
            !long.TryParse(kIdentityCard.Replace('x', '0').Replace('X', '0'), out kNumber))
        {
            return false;
        }

        // The first two characters must appear in kArea.
        if (kArea.IndexOf(kIdentityCard.Remove(2)) == -1)
        {
            return false;
        }

        // Characters 6 to 13 become yyyy-MM-dd: 19900115 turns into 199001-15 and then 1990-01-15.
        // Inserting at 6 first keeps index 4 pointing at the right place.
        string kBirth = kIdentityCard.Substring(6, 8).Insert(6, "-").Insert(4, "-");

        DateTime kTime = new DateTime();
        if (!DateTime.TryParse(kBirth, out kTime))
        {
            return false;
        }

        string[] arrVarifyCode = ("1,0,x,9,8,7,6,5,4,3,2").Split(',');
        string[] Wi = ("7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2").Split(',');
        char[] Ai = kIdentityCard.Remove(17).ToCharArray();
        int iSum = 0;
        // Check character: each of the first 17 digits is multiplied by its weight in Wi, and the
        // sum modulo 11 indexes arrVarifyCode. A sum of 200 leaves 2, so the final character must
        // be x or X.
        for (int i = 0; i < 17; i++)
        {
            iSum += int.Parse(Wi[i]) * int.Parse(Ai[i].ToString());
        }
        int y = -1;
        Math.DivRem(iSum, 11, out y);
        if (arrVarifyCode[y] != kIdentityCard.Substring(17, 1).ToLower())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 检测是否达到指定年龄
    /// </summary>
    public static bool CheckIsAdult(string kIdentityCard, int age = 18)
    {
        if (kIdentityCard.Length != 18)
            return false;

        DateTime kTime;
        if (!DateTime.TryParseExact(kIdentityCard.Substring(6, 8), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out kTime))
            return false;

        // Age is whole days divided by 365, measured against the local clock. 6570 days already
        // gives 18, a few days before the 18th calendar birthday, because leap days are not
        // counted.
        if ((DateTime.Now.Subtract(kTime)).Days / 365 < age)
            return false;

        return true;
    }

    public static int GetAge(string kIdentityCard)
    {
        // Returns -1 for a wrong length or an unreadable birth date; otherwise the same days/365
        // age as CheckIsAdult.
        if (kIdentityCard.Length != 18)
            return -1;

        DateTime kTime;
        if (!DateTime.TryParseExact(kIdentityCard.Substring(6, 8), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out kTime))
            return -1;

        return (DateTime.Now.Subtract(kTime)).Days / 365;
    }
}
