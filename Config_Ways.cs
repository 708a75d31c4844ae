/// <summary>
/// Defines a fixed table of six entries. Each entry carries a name, icon names, a story, up to
/// three tier descriptions and three integer lists, all set from a positional argument list and
/// stored by ID in a shared dictionary. The table is built on the first read of Instance and looked
/// up with Get, which returns null for an unknown ID. String fields start empty, but a null or
/// non-string argument turns them into null through the as cast.
/// </summary>
[System.Serializable]
public class Config_Ways_Object
{
	public int iID;
	public string kName = string.Empty;
	public int iAnimID;
	public string kNickName = string.Empty;
	public string kFateIcon = string.Empty;
	public string kFightReportBGIcon = string.Empty;
	public string kStory = string.Empty;
	public string kWayDis1 = string.Empty;
	public string kWayDis2 = string.Empty;
	public string kWayDis3 = string.Empty;
	/// <summary>
	/// Every shown row gives this list four values.
	/// </summary>
	public System.Collections.Generic.List<int> kGrade;
	/// <summary>
	/// In each shown row this list and iFates have the same length, two or three items.
	/// </summary>
	public System.Collections.Generic.List<int> kRequired;
	public System.Collections.Generic.List<int> iFates;

	public Config_Ways_Object()
	{
	}

	/// <summary>
	/// Strings are read with as, which yields null instead of throwing on a wrong type, while the
	/// int and list slots use casts that throw. A throw is caught and logged, so an object can come
	/// out half filled. For example, an eleven-item list sets kGrade but leaves kRequired and
	/// iFates null.
	/// </summary>
	public Config_Ways_Object(params object[] kList)
	{
		try
		{
			iID = (int)kList[0];
			kName = kList[1] as string;
			iAnimID = (int)kList[2];
			kNickName = kList[3] as string;
			kFateIcon = kList[4] as string;
			kFightReportBGIcon = kList[5] as string;
			kStory = kList[6] as string;
			kWayDis1 = kList[7] as string;
			kWayDis2 = kList[8] as string;
			kWayDis3 = kList[9] as string;
			kGrade = (System.Collections.Generic.List<int>)kList[10];
			kRequired = (System.Collections.Generic.List<int>)kList[11];
			iFates = (System.Collections.Generic.List<int>)kList[12];
		}
		catch (System.Exception e)
		{
			Common.LoggerLib.Error("Logic Error:" + e);
		}
	}

}

public class Config_Ways
{
	private static Config_Ways m_kInstance = null;

	#region prop

	public static Config_Ways Instance
	{
		get
		{
			if (m_kInstance != null)
				return m_kInstance;
			m_kInstance = new Config_Ways();
			return m_kInstance;
		}
	}

	#endregion prop

	public readonly System.Collections.Generic.Dictionary<int, Config_Ways_Object> m_kAllObject = new System.Collections.Generic.Dictionary<int, Config_Ways_Object>();

	public Config_Ways()
	{
		// Rows 1 and 6 have only two kRequired and iFates values and pass a newline as kWayDis3,
		// so code that shows the third description gets a blank line rather than null for them.
		m_kAllObject.Add(1, new Config_Ways_Object(1, "守", 101, "避敌锋芒", "FateIcon_shou", "bg_xiaolianxie", "守的背景故事", "2守:开场前2回合，敌方所有涉及我方丹田区的首次攻击，都有35%的几率击空。", "4守:开场前2回合，敌方所有涉及我方丹田区的首次攻击，都有65%的几率击空。", "\n", new System.Collections.Generic.List<int>(){ 7,1,1,1 }, new System.Collections.Generic.List<int>(){ 2,4 }, new System.Collections.Generic.List<int>(){ 2011,2012 }));
		m_kAllObject.Add(2, new Config_Ways_Object(2, "撩", 102, "连击", "FateIcon_liao", "bg_xiaolianxie", "撩的背景故事", "2撩:开场前3回合，我方随机2区域，20%概率获得连击，每回合独立判断。", "4撩:开场前3回合，我方随机2区，45%概率获得连击，每回合独立判断。", "6撩:开场前3回合，我方随机2区，95%概率获得连击，每回合独立判断。", new System.Collections.Generic.List<int>(){ 1,1,1,7 }, new System.Collections.Generic.List<int>(){ 2,4,6 }, new System.Collections.Generic.List<int>(){ 2021,2022,2023 }));
		m_kAllObject.Add(3, new Config_Ways_Object(3, "荡", 103, "荡敌之胆", "FateIcon_dang", "bg_xiaolianxie", "荡的背景故事", "2荡:开场前3回合，敌方随机2区，受到的所有伤害提高10%。", "4荡:开场前3回合，敌方随机2区，受到的所有伤害提高38%。", "6荡:开场前3回合，敌方随机2区，受到的所有伤害提高75%。", new System.Collections.Generic.List<int>(){ 1,4,1,4 }, new System.Collections.Generic.List<int>(){ 2,4,6 }, new System.Collections.Generic.List<int>(){ 2031,2032,2033 }));
		m_kAllObject.Add(4, new Config_Ways_Object(4, "辅", 104, "气势如虹", "FateIcon_fu", "bg_xiaolianxie", "辅的背景故事", "3辅:开场前3回合，我方随机2区，造成所有伤害增加10%。", "6辅:开场前3回合，我方随机2区，造成所有伤害增加38%。所有区域每回合回复气量10，持续8回合。", "9辅:开场前3回合，我方随机2区，造成所有伤害增加75%。所有区域每回合回复气量40，持续8回合。", new System.Collections.Generic.List<int>(){ 1,7,1,1 }, new System.Collections.Generic.List<int>(){ 3,6,9 }, new System.Collections.Generic.List<int>(){ 2041,2042,2043 }));
		m_kAllObject.Add(5, new Config_Ways_Object(5, "平", 105, "百发百中", "FateIcon_ping", "bg_xiaolianxie", "平的背景故事", "2平:丹田区所有技能伤害提高45%，所有需要几率发动的技能，几率提高5%。", "4平:丹田区所有技能伤害提高90%，所有需要几率发动的技能，几率提高10%。", "6平:丹田区所有技能伤害提高150%，所有需要几率发动的技能，几率提高10%。", new System.Collections.Generic.List<int>(){ 2,2,2,4 }, new System.Collections.Generic.List<int>(){ 2,4,6 }, new System.Collections.Generic.List<int>(){ 2051,2052,2053 }));
		m_kAllObject.Add(6, new Config_Ways_Object(6, "离", 106, "强行提升", "FateIcon_li", "bg_xiaolianxie", "离的背景故事", "1离:所有离武功伤害提高11%，有25%概率附加多持续1回合。", "3离:所有离武功伤害提高32%，有50%概率附加多持续1回合。", "\n", new System.Collections.Generic.List<int>(){ 2,4,2,2 }, new System.Collections.Generic.List<int>(){ 1,3 }, new System.Collections.Generic.List<int>(){ 2061,2062 }));
	}

	#region publicfunction

	public Config_Ways_Object Get(int kID)
	{
		Config_Ways_Object kRet = null;
		if (m_kAllObject.TryGetValue(kID, out kRet) == false)
			return null;
		return kRet;
	}

	#endregion
}
