/*
 * Holds the guide question table. A params constructor casts positional values into an id, a
 * question, four answer texts and an answer index, and Config_GuideQuestion keeps the rows in a
 * dictionary reached through the lazily created Instance and read with Get.
 */
using System;
using System.Collections.Generic;
using Common;

/*
文件名：Config_GuideQuestion.cs
描    述：GuideQuestion配置文件
*/

// array库
[Serializable]
public class Config_GuideQuestion_Object
{
	public int iID;
	public string kQuestion = string.Empty;
	public string kAnswer1 = string.Empty;
	public string kAnswer2 = string.Empty;
	public string kAnswer3 = string.Empty;
	public string kAnswer4 = string.Empty;
	public int iAnswerIndex;

	public Config_GuideQuestion_Object()
	{ }

	/// <summary>
	/// Strings go through as, so a non-string value becomes null, replacing the string.Empty
	/// default instead of throwing. Only the two int positions can throw, and the catch logs the
	/// error and keeps the fields already set.
	/// </summary>
	public Config_GuideQuestion_Object(params object[] kList)
	{
        try
        {
            iID = (int)kList[0];
            kQuestion = kList[1] as string;
            kAnswer1 = kList[2] as string;
            kAnswer2 = kList[3] as string;
            kAnswer3 = kList[4] as string;
            kAnswer4 = kList[5] as string;
            iAnswerIndex = (int)kList[6];
        }
        catch (Exception ex)
        {
            LoggerLib.Error("Logic Error:" + ex);
        }
    }
}

public class Config_GuideQuestion
{
	private static Config_GuideQuestion m_kInstance;

	public static Config_GuideQuestion Instance
	{
        get
        {
            if (m_kInstance == null)
            {
                m_kInstance = new Config_GuideQuestion();
            }
            return m_kInstance;
        }
	}

	public readonly Dictionary<int, Config_GuideQuestion_Object> m_kAllObject = new Dictionary<int, Config_GuideQuestion_Object>();

    public Config_GuideQuestion()
	{
		// Each row supplies four answers, and the index values used here run from 1 to 3.
		m_kAllObject.Add(1, new Config_GuideQuestion_Object(1, "游戏中气场分为几大经脉区域？", "A.1", "B.2", "C.3", "D.4", 3));
		m_kAllObject.Add(2, new Config_GuideQuestion_Object(2, "武学初级升级到高级需要多少本初级武学？", "A.6", "B.9", "C.12", "D.15", 2));
		m_kAllObject.Add(3, new Config_GuideQuestion_Object(3, "如何快速提高气场等级？", "A.连续战斗获胜", "B.使用铜钱购买经验", "C.使用红玉购买经验", "D.无法快速提升", 3));
		m_kAllObject.Add(4, new Config_GuideQuestion_Object(4, "以下哪个经脉区域武学总气量为0是会直接判定为本轮失败？", "A.丹田", "B.小周天", "C.大周天", "D.所有区域", 1));
	}

	/// <summary>
	/// Returns null for any id outside 1 to 4.
	/// </summary>
	public Config_GuideQuestion_Object Get(int kID)
	{
		Config_GuideQuestion_Object kTempObject = null;
		if (!m_kAllObject.TryGetValue(kID, out kTempObject))
		{
			return null;
		}

		return kTempObject;
	}
}
