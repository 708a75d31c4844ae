using Common;
using System.Collections.Generic;

public partial class Config_JiangHuNPC{
	public readonly Dictionary<int, Config_JiangHuNPC_Object> m_kAllObject = new Dictionary<int, Config_JiangHuNPC_Object>();
	/// <summary>
	/// Returns null when no entry has this number, so callers must check the result before use.
	/// </summary>
	public Config_JiangHuNPC_Object Get(int kID){
		Config_JiangHuNPC_Object kObj = null;
		if(!this.m_kAllObject.TryGetValue(kID, out kObj)){
			return null;
		}
		return kObj;
	}
}
