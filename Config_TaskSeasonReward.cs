/// <summary>
/// Defines a fixed reward table whose rows pair an ID with a score and a reward map. The rows are
/// stored in a shared dictionary that is built on the first read of Instance and read through Get,
/// which returns null for an unknown ID.
/// </summary>
[System.Serializable]
public class Config_TaskSeasonReward_Object
{
	public int iID;
	public int iScore;
	public System.Collections.Generic.Dictionary<int,int> kReward;

	public Config_TaskSeasonReward_Object()
	{
	}

	/// <summary>
	/// Index 0 is iID, 1 is iScore and 2 is kReward. A missing or wrongly typed item is logged
	/// rather than thrown, which leaves the later fields at 0 or null.
	/// </summary>
	public Config_TaskSeasonReward_Object(params object[] kList)
	{
		try
		{
			iID = (int)kList[0];
			iScore = (int)kList[1];
			kReward = (System.Collections.Generic.Dictionary<int,int>)kList[2];
		}
		catch (System.Exception e)
		{
			Common.LoggerLib.Error("Logic Error:" + e);
		}
	}

}

public class Config_TaskSeasonReward
{
	private static Config_TaskSeasonReward m_kInstance = null;

	#region prop

	public static Config_TaskSeasonReward Instance
	{
		get
		{
			if (m_kInstance != null)
				return m_kInstance;
			m_kInstance = new Config_TaskSeasonReward();
			return m_kInstance;
		}
	}

	#endregion prop

	public readonly System.Collections.Generic.Dictionary<int, Config_TaskSeasonReward_Object> m_kAllObject = new System.Collections.Generic.Dictionary<int, Config_TaskSeasonReward_Object>();

	public Config_TaskSeasonReward()
	{
		// Each row is keyed by its own iID, and iScore rises by 20 per row, from 20 at ID 1 to 100
		// at ID 5.
		m_kAllObject.Add(1, new Config_TaskSeasonReward_Object(1, 20, new System.Collections.Generic.Dictionary<int,int>(){ {101, 12000}, {102, 50}}));
		m_kAllObject.Add(2, new Config_TaskSeasonReward_Object(2, 40, new System.Collections.Generic.Dictionary<int,int>(){ {101, 15000}, {102, 100}}));
		m_kAllObject.Add(3, new Config_TaskSeasonReward_Object(3, 60, new System.Collections.Generic.Dictionary<int,int>(){ {101, 15000}, {102, 100}}));
		m_kAllObject.Add(4, new Config_TaskSeasonReward_Object(4, 80, new System.Collections.Generic.Dictionary<int,int>(){ {101, 15000}, {102, 100}}));
		m_kAllObject.Add(5, new Config_TaskSeasonReward_Object(5, 100, new System.Collections.Generic.Dictionary<int,int>(){ {101, 20000}, {102, 100}}));
	}

	#region publicfunction

	public Config_TaskSeasonReward_Object Get(int kID)
	{
		Config_TaskSeasonReward_Object kRet = null;
		if (m_kAllObject.TryGetValue(kID, out kRet) == false)
			return null;
		return kRet;
	}

	#endregion
}
