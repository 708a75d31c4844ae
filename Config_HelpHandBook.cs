/*
 * Builds a fixed table of help-handbook entries keyed by integer ID and hands it out through one
 * lazily created shared instance. Each entry gets an ID, a short title, a boolean flag, a
 * small-icon name and a list of one or more content keys. The constructor fills the table once.
 * Get is the lookup path, and it returns null for unknown IDs, so callers must check the result.
 */
using System.Collections.Generic;
using Common;

public class Config_HelpHandBook
{
	private static Config_HelpHandBook m_kInstance;
	/// <summary>
	/// The first read of Instance runs the constructor and builds the whole table. Every later read
	/// returns that same object.
	/// </summary>
	public static Config_HelpHandBook Instance => m_kInstance ?? (m_kInstance = new Config_HelpHandBook());
	/// <summary>
	/// Only the field is readonly. The dictionary is public and its contents can still be changed
	/// by any caller. Each key repeats the ID passed as the entry's first argument.
	/// </summary>
	public readonly Dictionary<int, Config_HelpHandBook_Object> m_kAllObject = new Dictionary<int, Config_HelpHandBook_Object>();
	public Config_HelpHandBook()
	{
		// Dictionary.Add throws on a duplicate key, so every ID here must be unique. If it throws,
		// the constructor fails and Instance is not stored.
		m_kAllObject.Add(1001, new Config_HelpHandBook_Object(1001,"目标",false,"Help_SmallIcon_MuBiao", new List<string>{"Help_HandBook_1001"}));
		m_kAllObject.Add(2001, new Config_HelpHandBook_Object(2001,"目标",false,"Help_SmallIcon_MuBiao", new List<string>{"Help_HandBook_2001"}));
		m_kAllObject.Add(2002, new Config_HelpHandBook_Object(2002,"赛制",false,"Help_SmallIcon_WanFa", new List<string>{"Help_HandBook_2002"}));
		// An entry may list several content keys: 2003 has two and 3002 has three.
		m_kAllObject.Add(2003, new Config_HelpHandBook_Object(2003,"准备",false,"Help_SmallIcon_WanFa", new List<string>{"Help_HandBook_2003","Help_HandBook_2003_1"}));
		m_kAllObject.Add(2004, new Config_HelpHandBook_Object(2004,"战斗",true,"Help_SmallIcon_WanFa", new List<string>{"Help_HandBook_2004"}));
		m_kAllObject.Add(2005, new Config_HelpHandBook_Object(2005,"表现",true,"Help_SmallIcon_WanFa", new List<string>{"Help_HandBook_2005"}));
		m_kAllObject.Add(2006, new Config_HelpHandBook_Object(2006,"五行",true,"Help_SmallIcon_GongLue", new List<string>{"Help_HandBook_2006"}));
		m_kAllObject.Add(3001, new Config_HelpHandBook_Object(3001,"目标",false,"Help_SmallIcon_MuBiao", new List<string>{"Help_HandBook_3001"}));
		m_kAllObject.Add(3002, new Config_HelpHandBook_Object(3002,"流程",true,"Help_SmallIcon_WanFa", new List<string>{"Help_HandBook_3002_1","Help_HandBook_3002_2","Help_HandBook_3002_3"}));
		m_kAllObject.Add(3003, new Config_HelpHandBook_Object(3003,"评分",false,"Help_SmallIcon_WanFa", new List<string>{"Help_HandBook_3003"}));
		m_kAllObject.Add(3004, new Config_HelpHandBook_Object(3004,"血量",false,"Help_SmallIcon_WanFa", new List<string>{"Help_HandBook_3004"}));
		m_kAllObject.Add(3005, new Config_HelpHandBook_Object(3005,"药瓶",true,"Help_SmallIcon_WanFa", new List<string>{"Help_HandBook_3005"}));
		m_kAllObject.Add(3006, new Config_HelpHandBook_Object(3006,"玉",false,"Help_SmallIcon_WanFa", new List<string>{"Help_HandBook_3006"}));
		m_kAllObject.Add(3007, new Config_HelpHandBook_Object(3007,"体力",false,"Help_SmallIcon_WanFa", new List<string>{"Help_HandBook_3007"}));
		m_kAllObject.Add(3008, new Config_HelpHandBook_Object(3008,"其他",false,"Help_SmallIcon_WanFa", new List<string>{"Help_HandBook_3008"}));
		// Entry 3009 uses the same content key, "Help_HandBook_2006", as entry 2006.
		m_kAllObject.Add(3009, new Config_HelpHandBook_Object(3009,"五行",true,"Help_SmallIcon_GongLue", new List<string>{"Help_HandBook_2006"}));
		m_kAllObject.Add(3010, new Config_HelpHandBook_Object(3010,"阵容配置",false,"Help_SmallIcon_GongLue", new List<string>{"Help_HandBook_3010"}));
		m_kAllObject.Add(3011, new Config_HelpHandBook_Object(3011,"占领路线",true,"Help_SmallIcon_GongLue", new List<string>{"Help_HandBook_3011"}));
		m_kAllObject.Add(3012, new Config_HelpHandBook_Object(3012,"资源分配",false,"Help_SmallIcon_GongLue", new List<string>{"Help_HandBook_3012"}));
	}

	/// <summary>
	/// TryGetValue avoids an exception on a missing key. For example, Get(1002) returns null
	/// because 1001 is the only key below 2000.
	/// </summary>
	public Config_HelpHandBook_Object Get(int kID)
	{
		Config_HelpHandBook_Object kObj = null;
		if (!m_kAllObject.TryGetValue(kID, out kObj))
		{
			return null;
		}
		return kObj;
	}
}
