/*
 * Keeps the JiangHu NPC rows in memory: the constructor builds one row object per ID into a
 * dictionary, and Get looks a row up by that ID.
 */
using Common;
using System.Collections.Generic;

public partial class Config_JiangHuNPC{
	/// <summary>
	/// Keyed by the same ID that is passed as each row's first value; readonly fixes the reference,
	/// not the contents.
	/// </summary>
	public readonly Dictionary<int, Config_JiangHuNPC_Object> m_kAllObject = new Dictionary<int, Config_JiangHuNPC_Object>();
	/// <summary>
	/// Values by position: ID, fate, skill icon, skill text, skin, name, JiangHu HP, wu xing, then the
	/// nine skill grids ({skill, star}); a null grid stays empty.
	/// </summary>
	public Config_JiangHuNPC(){
		// Dictionary.Add throws on a repeated key, so a second row with ID 1001 would make
		// construction fail.
		m_kAllObject.Add(1001, new Config_JiangHuNPC_Object(1001, 1011, "", "", 1001, "山贼", 10, 1, new List<int>() { 1001, 1 }, null, null, null, null, null, null, null, null));
		m_kAllObject.Add(1002, new Config_JiangHuNPC_Object(1002, 1011, "", "", 1001, "喽啰", 10, 1, new List<int>() { 1002, 1 }, null, null, null, null, null, null, null, null));
		m_kAllObject.Add(1101, new Config_JiangHuNPC_Object(1101, 1011, "", "", 1001, "寨主", 20, 1, new List<int>() { 2001, 1 }, null, null, null, null, null, null, null, null));
		m_kAllObject.Add(1102, new Config_JiangHuNPC_Object(1102, 1011, "", "", 1001, "军师", 20, 1, new List<int>() { 2002, 1 }, null, null, null, null, null, null, null, null));
		m_kAllObject.Add(2001001, new Config_JiangHuNPC_Object(2001001, 1011, "", "", 1001, "守将", 10, 1, new List<int>() { 1003, 1 }, null, null, null, null, null, null, null, null));
		m_kAllObject.Add(2001003, new Config_JiangHuNPC_Object(2001003, 1011, "", "", 1001, "副将", 10, 1, new List<int>() { 1004, 1 }, null, null, null, null, null, null, null, null));
	}
	public Config_JiangHuNPC_Object Get(int kID){
		Config_JiangHuNPC_Object kObj = null;
		// An unknown ID, such as 9999, gives null instead of an exception, so callers must check
		// the result.
		if(!this.m_kAllObject.TryGetValue(kID, out kObj)){
			return null;
		}
		return kObj;
	}
}
