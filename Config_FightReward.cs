/*
 * Holds a fixed table of fight reward rows keyed by integer id, filled in code.
 * Config_FightReward_Object's params constructor casts positional values into typed fields.
 * Config_FightReward adds every row to its dictionary when it is first created. Callers reach the
 * table through the lazily created Instance and read rows with Get, and nothing in this file
 * changes the table after the constructor.
 */
using System;
using System.Collections.Generic;
using Common;

/*
文件名：Config_FightReward.cs
描    述：FightReward配置文件
*/

// array库
[Serializable]
public class Config_FightReward_Object
{
	public int iID;
	public int iRankScore;
	public int iEloScore;
	public int iExp;
	/// <summary>
	/// Null in rows without a reward; every non-null list built below has exactly two elements, the
	/// first always 101 and the second varying by row.
	/// </summary>
	public List<int> kAssetReward;

	public Config_FightReward_Object()
	{ }

	/// <summary>
	/// Values are read by position (id, rank score, elo score, exp, reward list), so call sites
	/// must keep that order. Each int must arrive as a boxed int, because unboxing a long or a null
	/// throws, while a null list is accepted since casting null yields null.
	/// </summary>
	public Config_FightReward_Object(params object[] kList)
	{
        // A failed cast or a too-short list is logged, not thrown, so the object keeps the fields
        // set before the failure; for example, four arguments fill the scores and leave
        // kAssetReward null.
        try
        {
            iID = (int)kList[0];
            iRankScore = (int)kList[1];
            iEloScore = (int)kList[2];
            iExp = (int)kList[3];
            kAssetReward = (List<int>)kList[4];
        }
        catch (Exception ex)
        {
            LoggerLib.Error("Logic Error:" + ex);
        }
    }
}

public class Config_FightReward
{
	private static Config_FightReward m_kInstance;

	/// <summary>
	/// Built on first read and reused afterwards; if the constructor throws, m_kInstance stays null
	/// and the next read retries.
	/// </summary>
	public static Config_FightReward Instance
	{
        get
        {
            if (m_kInstance == null)
            {
                m_kInstance = new Config_FightReward();
            }
            return m_kInstance;
        }
	}

	/// <summary>
	/// Every key below equals its row's iID, and a repeated key makes Add throw ArgumentException,
	/// aborting the whole constructor.
	/// </summary>
	public readonly Dictionary<int, Config_FightReward_Object> m_kAllObject = new Dictionary<int, Config_FightReward_Object>();

    /// <summary>
    /// Rows 101 to 108 form a band of eight with exp 100, 85, 70, 55, 40, 25, 10, 0 and rank score
    /// 70, 45, 25, 15, -5, -15, -25, -35. Elo equals rank in the first four rows and is lower in
    /// the rest, and only those first four rows carry a reward list.
    /// </summary>
    public Config_FightReward()
	{
		m_kAllObject.Add(100, new Config_FightReward_Object(100, 0, 0, 0, null));
		m_kAllObject.Add(101, new Config_FightReward_Object(101, 70, 70, 100, new List<int>() { 101, 1000 }));
		m_kAllObject.Add(102, new Config_FightReward_Object(102, 45, 45, 85, new List<int>() { 101, 800 }));
		m_kAllObject.Add(103, new Config_FightReward_Object(103, 25, 25, 70, new List<int>() { 101, 600 }));
		m_kAllObject.Add(104, new Config_FightReward_Object(104, 15, 15, 55, new List<int>() { 101, 400 }));
		m_kAllObject.Add(105, new Config_FightReward_Object(105, -5, -15, 40, null));
		m_kAllObject.Add(106, new Config_FightReward_Object(106, -15, -25, 25, null));
		m_kAllObject.Add(107, new Config_FightReward_Object(107, -25, -45, 10, null));
		m_kAllObject.Add(108, new Config_FightReward_Object(108, -35, -70, 0, null));
		// Rows 1001 to 1004 are a band of four with exp 40, 25, 10, 0 and rewards only in the
		// first two. From 1003 on, elo differs from rank, with rank 5 paired with elo -10.
		m_kAllObject.Add(1001, new Config_FightReward_Object(1001, 25, 25, 40, new List<int>() { 101, 500 }));
		m_kAllObject.Add(1002, new Config_FightReward_Object(1002, 15, 15, 25, new List<int>() { 101, 200 }));
		m_kAllObject.Add(1003, new Config_FightReward_Object(1003, 5, -10, 10, null));
		m_kAllObject.Add(1004, new Config_FightReward_Object(1004, -5, -15, 0, null));
		// Rows 10001 to 10008 keep both scores at 0 with no reward, giving only the exp ladder of
		// the 101 band.
		m_kAllObject.Add(10001, new Config_FightReward_Object(10001, 0, 0, 100, null));
		m_kAllObject.Add(10002, new Config_FightReward_Object(10002, 0, 0, 85, null));
		m_kAllObject.Add(10003, new Config_FightReward_Object(10003, 0, 0, 70, null));
		m_kAllObject.Add(10004, new Config_FightReward_Object(10004, 0, 0, 55, null));
		m_kAllObject.Add(10005, new Config_FightReward_Object(10005, 0, 0, 40, null));
		m_kAllObject.Add(10006, new Config_FightReward_Object(10006, 0, 0, 25, null));
		m_kAllObject.Add(10007, new Config_FightReward_Object(10007, 0, 0, 10, null));
		m_kAllObject.Add(10008, new Config_FightReward_Object(10008, 0, 0, 0, null));
		// The bands starting at 11001, 11011, 11021, 11031 and 11041 repeat the 101 band's scores
		// and exp. Only the second reward value differs: their first rows give 1500, 2000, 3000,
		// 5000 and 10000, against 1000 for id 101.
		m_kAllObject.Add(11001, new Config_FightReward_Object(11001, 70, 70, 100, new List<int>() { 101, 1500 }));
		m_kAllObject.Add(11002, new Config_FightReward_Object(11002, 45, 45, 85, new List<int>() { 101, 1200 }));
		m_kAllObject.Add(11003, new Config_FightReward_Object(11003, 25, 25, 70, new List<int>() { 101, 900 }));
		m_kAllObject.Add(11004, new Config_FightReward_Object(11004, 15, 15, 55, new List<int>() { 101, 600 }));
		m_kAllObject.Add(11005, new Config_FightReward_Object(11005, -5, -15, 40, null));
		m_kAllObject.Add(11006, new Config_FightReward_Object(11006, -15, -25, 25, null));
		m_kAllObject.Add(11007, new Config_FightReward_Object(11007, -25, -45, 10, null));
		m_kAllObject.Add(11008, new Config_FightReward_Object(11008, -35, -70, 0, null));
		m_kAllObject.Add(11011, new Config_FightReward_Object(11011, 70, 70, 100, new List<int>() { 101, 2000 }));
		m_kAllObject.Add(11012, new Config_FightReward_Object(11012, 45, 45, 85, new List<int>() { 101, 1600 }));
		m_kAllObject.Add(11013, new Config_FightReward_Object(11013, 25, 25, 70, new List<int>() { 101, 1200 }));
		m_kAllObject.Add(11014, new Config_FightReward_Object(11014, 15, 15, 55, new List<int>() { 101, 800 }));
		m_kAllObject.Add(11015, new Config_FightReward_Object(11015, -5, -15, 40, null));
		m_kAllObject.Add(11016, new Config_FightReward_Object(11016, -15, -25, 25, null));
		m_kAllObject.Add(11017, new Config_FightReward_Object(11017, -25, -45, 10, null));
		m_kAllObject.Add(11018, new Config_FightReward_Object(11018, -35, -70, 0, null));
		m_kAllObject.Add(11021, new Config_FightReward_Object(11021, 70, 70, 100, new List<int>() { 101, 3000 }));
		m_kAllObject.Add(11022, new Config_FightReward_Object(11022, 45, 45, 85, new List<int>() { 101, 2400 }));
		m_kAllObject.Add(11023, new Config_FightReward_Object(11023, 25, 25, 70, new List<int>() { 101, 1800 }));
		m_kAllObject.Add(11024, new Config_FightReward_Object(11024, 15, 15, 55, new List<int>() { 101, 1200 }));
		m_kAllObject.Add(11025, new Config_FightReward_Object(11025, -5, -15, 40, null));
		m_kAllObject.Add(11026, new Config_FightReward_Object(11026, -15, -25, 25, null));
		m_kAllObject.Add(11027, new Config_FightReward_Object(11027, -25, -45, 10, null));
		m_kAllObject.Add(11028, new Config_FightReward_Object(11028, -35, -70, 0, null));
		m_kAllObject.Add(11031, new Config_FightReward_Object(11031, 70, 70, 100, new List<int>() { 101, 5000 }));
		m_kAllObject.Add(11032, new Config_FightReward_Object(11032, 45, 45, 85, new List<int>() { 101, 4000 }));
		m_kAllObject.Add(11033, new Config_FightReward_Object(11033, 25, 25, 70, new List<int>() { 101, 3000 }));
		m_kAllObject.Add(11034, new Config_FightReward_Object(11034, 15, 15, 55, new List<int>() { 101, 2000 }));
		m_kAllObject.Add(11035, new Config_FightReward_Object(11035, -5, -15, 40, null));
		m_kAllObject.Add(11036, new Config_FightReward_Object(11036, -15, -25, 25, null));
		m_kAllObject.Add(11037, new Config_FightReward_Object(11037, -25, -45, 10, null));
		m_kAllObject.Add(11038, new Config_FightReward_Object(11038, -35, -70, 0, null));
		m_kAllObject.Add(11041, new Config_FightReward_Object(11041, 70, 70, 100, new List<int>() { 101, 10000 }));
		m_kAllObject.Add(11042, new Config_FightReward_Object(11042, 45, 45, 85, new List<int>() { 101, 8000 }));
		m_kAllObject.Add(11043, new Config_FightReward_Object(11043, 25, 25, 70, new List<int>() { 101, 6000 }));
		m_kAllObject.Add(11044, new Config_FightReward_Object(11044, 15, 15, 55, new List<int>() { 101, 4000 }));
		m_kAllObject.Add(11045, new Config_FightReward_Object(11045, -5, -15, 40, null));
		m_kAllObject.Add(11046, new Config_FightReward_Object(11046, -15, -25, 25, null));
		m_kAllObject.Add(11047, new Config_FightReward_Object(11047, -25, -45, 10, null));
		m_kAllObject.Add(11048, new Config_FightReward_Object(11048, -35, -70, 0, null));
	}

	/// <summary>
	/// Returns null for any id not added above, such as 109, so callers must check before reading
	/// fields.
	/// </summary>
	public Config_FightReward_Object Get(int kID)
	{
		Config_FightReward_Object kTempObject = null;
		if (!m_kAllObject.TryGetValue(kID, out kTempObject))
		{
			return null;
		}

		return kTempObject;
	}
}
