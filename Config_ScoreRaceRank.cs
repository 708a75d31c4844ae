/*
 * Holds a fixed table of 62 score-race rank rows, keys 0 to 61, built in code and reached through
 * one lazily created shared instance. The Config_ScoreRaceRank constructor fills m_kAllObject by
 * passing each row's twelve values positionally to the params constructor of
 * Config_ScoreRaceRank_Object, which casts them back into typed fields. Callers read a row through
 * Get by key, which yields null for a key not in the table. Rows run in strictly rising iScore, so
 * key order matches score order, and iBigLevel groups them into bands of mostly ten rows.
 */
using System;
using System.Collections.Generic;
using Common;

/// <summary>
/// One row of the rank table; every field is public and is set once by the positional constructor
/// below, with nothing stopping later writes.
/// </summary>
[Serializable]
public class Config_ScoreRaceRank_Object
{
    public int iID;
    public int iScore;
    public int iBigLevel;
    /// <summary>
    /// The string.Empty initializers hold only for rows built with the parameterless constructor;
    /// the positional constructor overwrites them, and a non-string argument at a string position
    /// leaves null instead.
    /// </summary>
    public string kLargeName = string.Empty;
    public string kSmallName = string.Empty;
    public int iMaxWaitTime;
    public string kLargeIcon = string.Empty;
    public string kSmallIcon = string.Empty;
    public string kAccountIcon = string.Empty;
    public int iChivalrous;
    public int iTargetBattleField;
    public int iMaxRoleCount;

    /// <summary>
    /// Leaves every int at 0 and every string at string.Empty; the table in Config_ScoreRaceRank
    /// does not build rows this way.
    /// </summary>
    public Config_ScoreRaceRank_Object()
#region T4 Template [InitializeConstructor] func: public func:
#endregion
    {
    }

    /// <summary>
    /// Reads kList strictly by position, 0 to 11, in the same order as the field declarations;
    /// every table row depends on that order, so inserting or moving a field means updating each
    /// row call to match. Example: row 1 passes 30 at position 1, so its iScore becomes 30.
    /// </summary>
    public Config_ScoreRaceRank_Object(params object[] kList)
    {
        try
        {
            // Each (int) cast unboxes, so the argument must be a boxed int exactly; a long or a
            // string at an int position throws InvalidCastException, and a list shorter than
            // twelve throws IndexOutOfRangeException.
            iID = (int) kList[0];
            iScore = (int) kList[1];
            iBigLevel = (int) kList[2];
            kLargeName = kList[3] as string;
            kSmallName = kList[4] as string;
            iMaxWaitTime = (int) kList[5];
            kLargeIcon = kList[6] as string;
            kSmallIcon = kList[7] as string;
            kAccountIcon = kList[8] as string;
            iChivalrous = (int) kList[9];
            iTargetBattleField = (int) kList[10];
            iMaxRoleCount = (int) kList[11];
        }
        catch (Exception ex)
        {
            // Any failure is logged rather than rethrown, so the object still gets built: fields
            // assigned before the failing position keep their values and the rest keep their
            // defaults. Example: a ten-item list fills iID through iChivalrous, then fails at
            // index 10, leaving iTargetBattleField and iMaxRoleCount at 0.
            LoggerLib.Error("Logic Error:" + ex, 44);
        }
    }
}

/// <summary>
/// Owns the whole rank table and the lookup into it; all rows are built once, when the single
/// instance is constructed.
/// </summary>
public class Config_ScoreRaceRank
{
#region Instance for T4 Template [Singleton] 
private static Config_ScoreRaceRank m_kInstance = null;
/// <summary>
/// The instance is created on the first read of this property and the same object is returned
/// afterwards, so the table is built only once.
/// </summary>
public static Config_ScoreRaceRank Instance
{
	get
	{
		if (m_kInstance == null)
             {
                 m_kInstance = new Config_ScoreRaceRank();
             }
             return m_kInstance;
	}
}
#endregion

    /// <summary>
    /// Keyed by the same number that each row carries as iID, 0 to 61. The readonly modifier only
    /// fixes the dictionary reference; callers can still add, remove or replace entries, and any
    /// such change is seen by every user of Instance.
    /// </summary>
    public readonly Dictionary<int, Config_ScoreRaceRank_Object> m_kAllObject =
new Dictionary<int, Config_ScoreRaceRank_Object>();

/// <summary>
/// Every row is added with Dictionary.Add, which throws ArgumentException on a repeated key; that
/// exception is not caught here, so a duplicate key would make the first read of Instance fail and
/// leave m_kInstance null.
/// </summary>
public Config_ScoreRaceRank()
{
#region T4 Template [DataClassConstructor] func: public func:
            // Row 0 is the only row with iBigLevel 1 and iScore 0, so it is the starting entry;
            // its icon strings end in _0, and in every row the icon suffix equals iBigLevel minus
            // one.
            m_kAllObject.Add(0, new Config_ScoreRaceRank_Object(0, 0, 1, "初学乍练", "初学"
                , 10000, "pjc_RankIcon_Low_duanweihuizhang_0", "pjc_RankIcon_Small_duanweihuizhang_0", "pjc_RankIcon_Big_duanweihuizhang_0"
                , 100, 4001, 4));
            // Keys 1 to 10 form the iBigLevel 2 band and step iScore by 30: 30, 60, and so on up
            // to 300 at key 10. Each band shares its icon strings and its iChivalrous value across
            // all of its rows.
            m_kAllObject.Add(1, new Config_ScoreRaceRank_Object(1, 30, 2, "略有小成一", "一段"
                , 10000, "pjc_RankIcon_Low_duanweihuizhang_1", "pjc_RankIcon_Small_duanweihuizhang_1", "pjc_RankIcon_Big_duanweihuizhang_1"
                , 100, 4001, 4));
            m_kAllObject.Add(2, new Config_ScoreRaceRank_Object(2, 60, 2, "略有小成二", "二段"
                , 10000, "pjc_RankIcon_Low_duanweihuizhang_1", "pjc_RankIcon_Small_duanweihuizhang_1", "pjc_RankIcon_Big_duanweihuizhang_1"
                , 100, 4001, 4));
            m_kAllObject.Add(3, new Config_ScoreRaceRank_Object(3, 90, 2, "略有小成三", "三段"
                , 10000, "pjc_RankIcon_Low_duanweihuizhang_1", "pjc_RankIcon_Small_duanweihuizhang_1", "pjc_RankIcon_Big_duanweihuizhang_1"
                , 100, 4001, 4));
            m_kAllObject.Add(4, new Config_ScoreRaceRank_Object(4, 120, 2, "略有小成四", "四段"
                , 10000, "pjc_RankIcon_Low_duanweihuizhang_1", "pjc_RankIcon_Small_duanweihuizhang_1", "pjc_RankIcon_Big_duanweihuizhang_1"
                , 100, 4001, 4));
            m_kAllObject.Add(5, new Config_ScoreRaceRank_Object(5, 150, 2, "略有小成五", "五段"
                , 10000, "pjc_RankIcon_Low_duanweihuizhang_1", "pjc_RankIcon_Small_duanweihuizhang_1", "pjc_RankIcon_Big_duanweihuizhang_1"
                , 100, 4001, 4));
            // From key 6 on, iMaxRoleCount is 8 instead of 4 and iTargetBattleField moves from
            // 4001 to 4002; both changes fall inside band 2, not at a band edge.
            m_kAllObject.Add(6, new Config_ScoreRaceRank_Object(6, 180, 2, "略有小成六", "六段"
                , 10000, "pjc_RankIcon_Low_duanweihuizhang_1", "pjc_RankIcon_Small_duanweihuizhang_1", "pjc_RankIcon_Big_duanweihuizhang_1"
                , 100, 4002, 8));
            m_kAllObject.Add(7, new Config_ScoreRaceRank_Object(7, 210, 2, "略有小成七", "七段"
                , 10000, "pjc_RankIcon_Low_duanweihuizhang_1", "pjc_RankIcon_Small_duanweihuizhang_1", "pjc_RankIcon_Big_duanweihuizhang_1"
                , 100, 4002, 8));
            m_kAllObject.Add(8, new Config_ScoreRaceRank_Object(8, 240, 2, "略有小成八", "八段"
                , 10000, "pjc_RankIcon_Low_duanweihuizhang_1", "pjc_RankIcon_Small_duanweihuizhang_1", "pjc_RankIcon_Big_duanweihuizhang_1"
                , 100, 4002, 8));
            m_kAllObject.Add(9, new Config_ScoreRaceRank_Object(9, 270, 2, "略有小成九", "九段"
                , 10000, "pjc_RankIcon_Low_duanweihuizhang_1", "pjc_RankIcon_Small_duanweihuizhang_1", "pjc_RankIcon_Big_duanweihuizhang_1"
                , 100, 4002, 8));
            // iMaxWaitTime changes independently of the bands: 10000 for keys 0 to 9, then 15000
            // from key 10, 18000 from 16, 26000 from 20, 30000 from 25, 33000 from 30, 37000 from
            // 35, 45000 from 40 and 48000 from 45 to the end.
            m_kAllObject.Add(10, new Config_ScoreRaceRank_Object(10, 300, 2, "略有小成十", "十段"
                , 15000, "pjc_RankIcon_Low_duanweihuizhang_1", "pjc_RankIcon_Small_duanweihuizhang_1", "pjc_RankIcon_Big_duanweihuizhang_1"
                , 100, 4002, 8));
            // Band 3, keys 11 to 20, steps iScore by 45 from 345 to 750, raises iChivalrous to 150
            // and uses 4003 for iTargetBattleField across the whole band.
            m_kAllObject.Add(11, new Config_ScoreRaceRank_Object(11, 345, 3, "融会贯通一", "一段"
                , 15000, "pjc_RankIcon_Low_duanweihuizhang_2", "pjc_RankIcon_Small_duanweihuizhang_2", "pjc_RankIcon_Big_duanweihuizhang_2"
                , 150, 4003, 8));
            m_kAllObject.Add(12, new Config_ScoreRaceRank_Object(12, 390, 3, "融会贯通二", "二段"
                , 15000, "pjc_RankIcon_Low_duanweihuizhang_2", "pjc_RankIcon_Small_duanweihuizhang_2", "pjc_RankIcon_Big_duanweihuizhang_2"
                , 150, 4003, 8));
            m_kAllObject.Add(13, new Config_ScoreRaceRank_Object(13, 435, 3, "融会贯通三", "三段"
                , 15000, "pjc_RankIcon_Low_duanweihuizhang_2", "pjc_RankIcon_Small_duanweihuizhang_2", "pjc_RankIcon_Big_duanweihuizhang_2"
                , 150, 4003, 8));
            m_kAllObject.Add(14, new Config_ScoreRaceRank_Object(14, 480, 3, "融会贯通四", "四段"
                , 15000, "pjc_RankIcon_Low_duanweihuizhang_2", "pjc_RankIcon_Small_duanweihuizhang_2", "pjc_RankIcon_Big_duanweihuizhang_2"
                , 150, 4003, 8));
            m_kAllObject.Add(15, new Config_ScoreRaceRank_Object(15, 525, 3, "融会贯通五", "五段"
                , 15000, "pjc_RankIcon_Low_duanweihuizhang_2", "pjc_RankIcon_Small_duanweihuizhang_2", "pjc_RankIcon_Big_duanweihuizhang_2"
                , 150, 4003, 8));
            m_kAllObject.Add(16, new Config_ScoreRaceRank_Object(16, 570, 3, "融会贯通六", "六段"
                , 18000, "pjc_RankIcon_Low_duanweihuizhang_2", "pjc_RankIcon_Small_duanweihuizhang_2", "pjc_RankIcon_Big_duanweihuizhang_2"
                , 150, 4003, 8));
            m_kAllObject.Add(17, new Config_ScoreRaceRank_Object(17, 615, 3, "融会贯通七", "七段"
                , 18000, "pjc_RankIcon_Low_duanweihuizhang_2", "pjc_RankIcon_Small_duanweihuizhang_2", "pjc_RankIcon_Big_duanweihuizhang_2"
                , 150, 4003, 8));
            m_kAllObject.Add(18, new Config_ScoreRaceRank_Object(18, 660, 3, "融会贯通八", "八段"
                , 18000, "pjc_RankIcon_Low_duanweihuizhang_2", "pjc_RankIcon_Small_duanweihuizhang_2", "pjc_RankIcon_Big_duanweihuizhang_2"
                , 150, 4003, 8));
            m_kAllObject.Add(19, new Config_ScoreRaceRank_Object(19, 705, 3, "融会贯通九", "九段"
                , 18000, "pjc_RankIcon_Low_duanweihuizhang_2", "pjc_RankIcon_Small_duanweihuizhang_2", "pjc_RankIcon_Big_duanweihuizhang_2"
                , 150, 4003, 8));
            m_kAllObject.Add(20, new Config_ScoreRaceRank_Object(20, 750, 3, "融会贯通十", "十段"
                , 26000, "pjc_RankIcon_Low_duanweihuizhang_2", "pjc_RankIcon_Small_duanweihuizhang_2", "pjc_RankIcon_Big_duanweihuizhang_2"
                , 150, 4003, 8));
            // Band 4, keys 21 to 30, steps by 80 from 830 to 1550 with iChivalrous at 200; from
            // here iTargetBattleField takes five-digit values, one per band: 40041 here, then
            // 40042, 40043, 40044 and 40045.
            m_kAllObject.Add(21, new Config_ScoreRaceRank_Object(21, 830, 4, "炉火纯青一", "一段"
                , 26000, "pjc_RankIcon_Low_duanweihuizhang_3", "pjc_RankIcon_Small_duanweihuizhang_3", "pjc_RankIcon_Big_duanweihuizhang_3"
                , 200, 40041, 8));
            m_kAllObject.Add(22, new Config_ScoreRaceRank_Object(22, 910, 4, "炉火纯青二", "二段"
                , 26000, "pjc_RankIcon_Low_duanweihuizhang_3", "pjc_RankIcon_Small_duanweihuizhang_3", "pjc_RankIcon_Big_duanweihuizhang_3"
                , 200, 40041, 8));
            m_kAllObject.Add(23, new Config_ScoreRaceRank_Object(23, 990, 4, "炉火纯青三", "三段"
                , 26000, "pjc_RankIcon_Low_duanweihuizhang_3", "pjc_RankIcon_Small_duanweihuizhang_3", "pjc_RankIcon_Big_duanweihuizhang_3"
                , 200, 40041, 8));
            m_kAllObject.Add(24, new Config_ScoreRaceRank_Object(24, 1070, 4, "炉火纯青四", "四段"
                , 26000, "pjc_RankIcon_Low_duanweihuizhang_3", "pjc_RankIcon_Small_duanweihuizhang_3", "pjc_RankIcon_Big_duanweihuizhang_3"
                , 200, 40041, 8));
            m_kAllObject.Add(25, new Config_ScoreRaceRank_Object(25, 1150, 4, "炉火纯青五", "五段"
                , 30000, "pjc_RankIcon_Low_duanweihuizhang_3", "pjc_RankIcon_Small_duanweihuizhang_3", "pjc_RankIcon_Big_duanweihuizhang_3"
                , 200, 40041, 8));
            m_kAllObject.Add(26, new Config_ScoreRaceRank_Object(26, 1230, 4, "炉火纯青六", "六段"
                , 30000, "pjc_RankIcon_Low_duanweihuizhang_3", "pjc_RankIcon_Small_duanweihuizhang_3", "pjc_RankIcon_Big_duanweihuizhang_3"
                , 200, 40041, 8));
            m_kAllObject.Add(27, new Config_ScoreRaceRank_Object(27, 1310, 4, "炉火纯青七", "七段"
                , 30000, "pjc_RankIcon_Low_duanweihuizhang_3", "pjc_RankIcon_Small_duanweihuizhang_3", "pjc_RankIcon_Big_duanweihuizhang_3"
                , 200, 40041, 8));
            m_kAllObject.Add(28, new Config_ScoreRaceRank_Object(28, 1390, 4, "炉火纯青八", "八段"
                , 30000, "pjc_RankIcon_Low_duanweihuizhang_3", "pjc_RankIcon_Small_duanweihuizhang_3", "pjc_RankIcon_Big_duanweihuizhang_3"
                , 200, 40041, 8));
            m_kAllObject.Add(29, new Config_ScoreRaceRank_Object(29, 1470, 4, "炉火纯青九", "九段"
                , 30000, "pjc_RankIcon_Low_duanweihuizhang_3", "pjc_RankIcon_Small_duanweihuizhang_3", "pjc_RankIcon_Big_duanweihuizhang_3"
                , 200, 40041, 8));
            m_kAllObject.Add(30, new Config_ScoreRaceRank_Object(30, 1550, 4, "炉火纯青十", "十段"
                , 33000, "pjc_RankIcon_Low_duanweihuizhang_3", "pjc_RankIcon_Small_duanweihuizhang_3", "pjc_RankIcon_Big_duanweihuizhang_3"
                , 200, 40041, 8));
            // Band 5, keys 31 to 40, steps by 240 from 1790 to 3710, with iChivalrous at 350.
            m_kAllObject.Add(31, new Config_ScoreRaceRank_Object(31, 1790, 5, "出神入化一", "一段"
                , 33000, "pjc_RankIcon_Low_duanweihuizhang_4", "pjc_RankIcon_Small_duanweihuizhang_4", "pjc_RankIcon_Big_duanweihuizhang_4"
                , 350, 40042, 8));
            m_kAllObject.Add(32, new Config_ScoreRaceRank_Object(32, 2030, 5, "出神入化二", "二段"
                , 33000, "pjc_RankIcon_Low_duanweihuizhang_4", "pjc_RankIcon_Small_duanweihuizhang_4", "pjc_RankIcon_Big_duanweihuizhang_4"
                , 350, 40042, 8));
            m_kAllObject.Add(33, new Config_ScoreRaceRank_Object(33, 2270, 5, "出神入化三", "三段"
                , 33000, "pjc_RankIcon_Low_duanweihuizhang_4", "pjc_RankIcon_Small_duanweihuizhang_4", "pjc_RankIcon_Big_duanweihuizhang_4"
                , 350, 40042, 8));
            m_kAllObject.Add(34, new Config_ScoreRaceRank_Object(34, 2510, 5, "出神入化四", "四段"
                , 33000, "pjc_RankIcon_Low_duanweihuizhang_4", "pjc_RankIcon_Small_duanweihuizhang_4", "pjc_RankIcon_Big_duanweihuizhang_4"
                , 350, 40042, 8));
            m_kAllObject.Add(35, new Config_ScoreRaceRank_Object(35, 2750, 5, "出神入化五", "五段"
                , 37000, "pjc_RankIcon_Low_duanweihuizhang_4", "pjc_RankIcon_Small_duanweihuizhang_4", "pjc_RankIcon_Big_duanweihuizhang_4"
                , 350, 40042, 8));
            m_kAllObject.Add(36, new Config_ScoreRaceRank_Object(36, 2990, 5, "出神入化六", "六段"
                , 37000, "pjc_RankIcon_Low_duanweihuizhang_4", "pjc_RankIcon_Small_duanweihuizhang_4", "pjc_RankIcon_Big_duanweihuizhang_4"
                , 350, 40042, 8));
            m_kAllObject.Add(37, new Config_ScoreRaceRank_Object(37, 3230, 5, "出神入化七", "七段"
                , 37000, "pjc_RankIcon_Low_duanweihuizhang_4", "pjc_RankIcon_Small_duanweihuizhang_4", "pjc_RankIcon_Big_duanweihuizhang_4"
                , 350, 40042, 8));
            m_kAllObject.Add(38, new Config_ScoreRaceRank_Object(38, 3470, 5, "出神入化八", "八段"
                , 37000, "pjc_RankIcon_Low_duanweihuizhang_4", "pjc_RankIcon_Small_duanweihuizhang_4", "pjc_RankIcon_Big_duanweihuizhang_4"
                , 350, 40042, 8));
            m_kAllObject.Add(39, new Config_ScoreRaceRank_Object(39, 3710, 5, "出神入化九", "九段"
                , 37000, "pjc_RankIcon_Low_duanweihuizhang_4", "pjc_RankIcon_Small_duanweihuizhang_4", "pjc_RankIcon_Big_duanweihuizhang_4"
                , 350, 40042, 8));
            // The last row of band 5 breaks its step: 3710 to 4190 is a gap of 480, which is also
            // the step used throughout band 6.
            m_kAllObject.Add(40, new Config_ScoreRaceRank_Object(40, 4190, 5, "出神入化十", "十段"
                , 45000, "pjc_RankIcon_Low_duanweihuizhang_4", "pjc_RankIcon_Small_duanweihuizhang_4", "pjc_RankIcon_Big_duanweihuizhang_4"
                , 350, 40042, 8));
            // Band 6, keys 41 to 50, steps by 480 from 4670 to 8510 and sets iChivalrous to 600,
            // which stays the same for every later row.
            m_kAllObject.Add(41, new Config_ScoreRaceRank_Object(41, 4670, 6, "傲视群雄一", "一段"
                , 45000, "pjc_RankIcon_Low_duanweihuizhang_5", "pjc_RankIcon_Small_duanweihuizhang_5", "pjc_RankIcon_Big_duanweihuizhang_5"
                , 600, 40043, 8));
            m_kAllObject.Add(42, new Config_ScoreRaceRank_Object(42, 5150, 6, "傲视群雄二", "二段"
                , 45000, "pjc_RankIcon_Low_duanweihuizhang_5", "pjc_RankIcon_Small_duanweihuizhang_5", "pjc_RankIcon_Big_duanweihuizhang_5"
                , 600, 40043, 8));
            m_kAllObject.Add(43, new Config_ScoreRaceRank_Object(43, 5630, 6, "傲视群雄三", "三段"
                , 45000, "pjc_RankIcon_Low_duanweihuizhang_5", "pjc_RankIcon_Small_duanweihuizhang_5", "pjc_RankIcon_Big_duanweihuizhang_5"
                , 600, 40043, 8));
            m_kAllObject.Add(44, new Config_ScoreRaceRank_Object(44, 6110, 6, "傲视群雄四", "四段"
                , 45000, "pjc_RankIcon_Low_duanweihuizhang_5", "pjc_RankIcon_Small_duanweihuizhang_5", "pjc_RankIcon_Big_duanweihuizhang_5"
                , 600, 40043, 8));
            m_kAllObject.Add(45, new Config_ScoreRaceRank_Object(45, 6590, 6, "傲视群雄五", "五段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_5", "pjc_RankIcon_Small_duanweihuizhang_5", "pjc_RankIcon_Big_duanweihuizhang_5"
                , 600, 40043, 8));
            m_kAllObject.Add(46, new Config_ScoreRaceRank_Object(46, 7070, 6, "傲视群雄六", "六段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_5", "pjc_RankIcon_Small_duanweihuizhang_5", "pjc_RankIcon_Big_duanweihuizhang_5"
                , 600, 40043, 8));
            m_kAllObject.Add(47, new Config_ScoreRaceRank_Object(47, 7550, 6, "傲视群雄七", "七段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_5", "pjc_RankIcon_Small_duanweihuizhang_5", "pjc_RankIcon_Big_duanweihuizhang_5"
                , 600, 40043, 8));
            m_kAllObject.Add(48, new Config_ScoreRaceRank_Object(48, 8030, 6, "傲视群雄八", "八段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_5", "pjc_RankIcon_Small_duanweihuizhang_5", "pjc_RankIcon_Big_duanweihuizhang_5"
                , 600, 40043, 8));
            m_kAllObject.Add(49, new Config_ScoreRaceRank_Object(49, 8510, 6, "傲视群雄九", "九段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_5", "pjc_RankIcon_Small_duanweihuizhang_5", "pjc_RankIcon_Big_duanweihuizhang_5"
                , 600, 40043, 8));
            // As with band 5, the last row jumps by the next band's step: 8510 to 9390 is a gap of
            // 880.
            m_kAllObject.Add(50, new Config_ScoreRaceRank_Object(50, 9390, 6, "傲视群雄十", "十段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_5", "pjc_RankIcon_Small_duanweihuizhang_5", "pjc_RankIcon_Big_duanweihuizhang_5"
                , 600, 40043, 8));
            // Band 7, keys 51 to 60, steps by 880 from 10270 to 18190.
            m_kAllObject.Add(51, new Config_ScoreRaceRank_Object(51, 10270, 7, "一代宗师一", "一段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_6", "pjc_RankIcon_Small_duanweihuizhang_6", "pjc_RankIcon_Big_duanweihuizhang_6"
                , 600, 40044, 8));
            m_kAllObject.Add(52, new Config_ScoreRaceRank_Object(52, 11150, 7, "一代宗师二", "二段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_6", "pjc_RankIcon_Small_duanweihuizhang_6", "pjc_RankIcon_Big_duanweihuizhang_6"
                , 600, 40044, 8));
            m_kAllObject.Add(53, new Config_ScoreRaceRank_Object(53, 12030, 7, "一代宗师三", "三段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_6", "pjc_RankIcon_Small_duanweihuizhang_6", "pjc_RankIcon_Big_duanweihuizhang_6"
                , 600, 40044, 8));
            m_kAllObject.Add(54, new Config_ScoreRaceRank_Object(54, 12910, 7, "一代宗师四", "四段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_6", "pjc_RankIcon_Small_duanweihuizhang_6", "pjc_RankIcon_Big_duanweihuizhang_6"
                , 600, 40044, 8));
            m_kAllObject.Add(55, new Config_ScoreRaceRank_Object(55, 13790, 7, "一代宗师五", "五段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_6", "pjc_RankIcon_Small_duanweihuizhang_6", "pjc_RankIcon_Big_duanweihuizhang_6"
                , 600, 40044, 8));
            m_kAllObject.Add(56, new Config_ScoreRaceRank_Object(56, 14670, 7, "一代宗师六", "六段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_6", "pjc_RankIcon_Small_duanweihuizhang_6", "pjc_RankIcon_Big_duanweihuizhang_6"
                , 600, 40044, 8));
            m_kAllObject.Add(57, new Config_ScoreRaceRank_Object(57, 15550, 7, "一代宗师七", "七段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_6", "pjc_RankIcon_Small_duanweihuizhang_6", "pjc_RankIcon_Big_duanweihuizhang_6"
                , 600, 40044, 8));
            m_kAllObject.Add(58, new Config_ScoreRaceRank_Object(58, 16430, 7, "一代宗师八", "八段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_6", "pjc_RankIcon_Small_duanweihuizhang_6", "pjc_RankIcon_Big_duanweihuizhang_6"
                , 600, 40044, 8));
            m_kAllObject.Add(59, new Config_ScoreRaceRank_Object(59, 17310, 7, "一代宗师九", "九段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_6", "pjc_RankIcon_Small_duanweihuizhang_6", "pjc_RankIcon_Big_duanweihuizhang_6"
                , 600, 40044, 8));
            m_kAllObject.Add(60, new Config_ScoreRaceRank_Object(60, 18190, 7, "一代宗师十", "十段"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_6", "pjc_RankIcon_Small_duanweihuizhang_6", "pjc_RankIcon_Big_duanweihuizhang_6"
                , 600, 40044, 8));
            // Key 61 is a band of one, iBigLevel 8, and holds the highest iScore at 25000, a gap
            // of 6810 above key 60.
            m_kAllObject.Add(61, new Config_ScoreRaceRank_Object(61, 25000, 8, "超凡入圣", "超凡"
                , 48000, "pjc_RankIcon_Low_duanweihuizhang_7", "pjc_RankIcon_Small_duanweihuizhang_7", "pjc_RankIcon_Big_duanweihuizhang_7"
                , 600, 40045, 8));
#endregion
}

/// <summary>
/// Returns the row for a key, or null when the key is absent, such as a negative key or anything
/// above 61, so callers must check for null. The returned object is the stored one, so changing its
/// fields changes the table for every caller.
/// </summary>
public Config_ScoreRaceRank_Object Get(int kID)
{
	Config_ScoreRaceRank_Object __result = null;
			// TryGetValue already leaves __result null on a miss, so both paths give null for an
			// absent key; lookup is by exact key only, with no nearest-score matching.
			if (!m_kAllObject.TryGetValue(kID, out __result))
            {
				return null;
            }

            return __result;
}
}
