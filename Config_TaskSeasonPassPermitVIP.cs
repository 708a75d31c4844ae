/// <summary>
/// Holds a fixed, in-code table of season pass purchase settings. Each row object is filled from a
/// positional argument list. A shared instance, created on the first read of Instance, keeps the
/// rows in a dictionary keyed by season, and callers fetch a row with Get, which returns null for
/// an unknown key.
/// </summary>
[System.Serializable]
public class Config_TaskSeasonPassPermitVIP_Object
{
	public int iSeason;
	public System.Collections.Generic.Dictionary<int,int> kPrices_NormalVIP;
	public System.Collections.Generic.Dictionary<int,int> kPrices_SupperVIP;
	public System.Collections.Generic.Dictionary<int,int> kDonateAssets_SupperVIP;
	public int kDonateEXP_SupperVIP;
	public System.Collections.Generic.Dictionary<int,int> kPrices_Exp;

	public Config_TaskSeasonPassPermitVIP_Object()
	{
	}

	/// <summary>
	/// Reads kList by position, so arguments must follow field order, and each int slot must hold a
	/// boxed int, because unboxing a long or a string throws. Any failure is logged, and fields not
	/// yet set keep their defaults: a four-item list leaves kDonateEXP_SupperVIP at 0 and
	/// kPrices_Exp null.
	/// </summary>
	public Config_TaskSeasonPassPermitVIP_Object(params object[] kList)
	{
		try
		{
			iSeason = (int)kList[0];
			kPrices_NormalVIP = (System.Collections.Generic.Dictionary<int,int>)kList[1];
			kPrices_SupperVIP = (System.Collections.Generic.Dictionary<int,int>)kList[2];
			kDonateAssets_SupperVIP = (System.Collections.Generic.Dictionary<int,int>)kList[3];
			kDonateEXP_SupperVIP = (int)kList[4];
			kPrices_Exp = (System.Collections.Generic.Dictionary<int,int>)kList[5];
		}
		catch (System.Exception e)
		{
			Common.LoggerLib.Error("Logic Error:" + e);
		}
	}

}

public class Config_TaskSeasonPassPermitVIP
{
	private static Config_TaskSeasonPassPermitVIP m_kInstance = null;

	#region prop

	public static Config_TaskSeasonPassPermitVIP Instance
	{
		get
		{
			if (m_kInstance != null)
				return m_kInstance;
			// Later reads return this same object, so every caller shares one table and sees any
			// change made to a row.
			m_kInstance = new Config_TaskSeasonPassPermitVIP();
			return m_kInstance;
		}
	}

	#endregion prop

	public readonly System.Collections.Generic.Dictionary<int, Config_TaskSeasonPassPermitVIP_Object> m_kAllObject = new System.Collections.Generic.Dictionary<int, Config_TaskSeasonPassPermitVIP_Object>();

	public Config_TaskSeasonPassPermitVIP()
	{
		// The key repeats the first argument so it matches iSeason. Add throws on a repeated key,
		// so a new season needs a new key.
		m_kAllObject.Add(1, new Config_TaskSeasonPassPermitVIP_Object(1, new System.Collections.Generic.Dictionary<int,int>(){ {1, 388}}, new System.Collections.Generic.Dictionary<int,int>(){ {1, 788}}, new System.Collections.Generic.Dictionary<int,int>(){ {201002, 1}}, 20000, new System.Collections.Generic.Dictionary<int,int>(){ {1, 60}}));
		m_kAllObject.Add(2, new Config_TaskSeasonPassPermitVIP_Object(2, new System.Collections.Generic.Dictionary<int,int>(){ {1, 388}}, new System.Collections.Generic.Dictionary<int,int>(){ {1, 788}}, new System.Collections.Generic.Dictionary<int,int>(){ {201002, 1}}, 20000, new System.Collections.Generic.Dictionary<int,int>(){ {1, 60}}));
	}

	#region publicfunction

	public Config_TaskSeasonPassPermitVIP_Object Get(int kID)
	{
		Config_TaskSeasonPassPermitVIP_Object kRet = null;
		if (m_kAllObject.TryGetValue(kID, out kRet) == false)
			return null;
		return kRet;
	}

	#endregion
}
