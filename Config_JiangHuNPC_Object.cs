/*
 * Holds one row of NPC configuration as public fields. The params constructor fills them from a
 * positional object array.
 */
using System;
using System.Collections.Generic;
using Common;

[Serializable]
public class Config_JiangHuNPC_Object
{
	public int iID;
	public int iFate;
	public string kHeroSkillIcon = string.Empty;
	public string kHeroSkillDesc = string.Empty;
	public int iSkinID;
	public string kJiangHuName = string.Empty;
	public int iJiangHuHp;
	public int iWuXing;
	public List<int> kDanTianSkill1;
	public List<int> kDanTianSkill2;
	public List<int> kXiaoZhouTianSkill1;
	public List<int> kXiaoZhouTianSkill2;
	public List<int> kXiaoZhouTianSkill3;
	public List<int> kDaZhouTianSkill1;
	public List<int> kDaZhouTianSkill2;
	public List<int> kDaZhouTianSkill3;
	public List<int> kDaZhouTianSkill4;

	/// <summary>
	/// Leaves every field at its initializer or default, so the seventeen fields can be set one by
	/// one.
	/// </summary>
	public Config_JiangHuNPC_Object()
	{
	}
	public Config_JiangHuNPC_Object(params object[] kList)
	{
		try
		{
			// The array order must match the field order exactly. The (int) casts unbox, and they
			// throw on null or a non-int value. The "as string" reads give null for any non-string
			// element, which replaces the string.Empty default.
			int num = 0;
			this.iID = (int)kList[num++];
			this.iFate = (int)kList[num++];
			this.kHeroSkillIcon = (kList[num++] as string);
			this.kHeroSkillDesc = (kList[num++] as string);
			this.iSkinID = (int)kList[num++];
			this.kJiangHuName = (kList[num++] as string);
			this.iJiangHuHp = (int)kList[num++];
			this.iWuXing = (int)kList[num++];
			this.kDanTianSkill1 = (List<int>)kList[num++];
			this.kDanTianSkill2 = (List<int>)kList[num++];
			this.kXiaoZhouTianSkill1 = (List<int>)kList[num++];
			this.kXiaoZhouTianSkill2 = (List<int>)kList[num++];
			this.kXiaoZhouTianSkill3 = (List<int>)kList[num++];
			this.kDaZhouTianSkill1 = (List<int>)kList[num++];
			this.kDaZhouTianSkill2 = (List<int>)kList[num++];
			this.kDaZhouTianSkill3 = (List<int>)kList[num++];
			this.kDaZhouTianSkill4 = (List<int>)kList[num++];
		}
		catch (Exception ex)
		{
			// A short or mistyped array ends up here. Fields assigned before the failing element
			// keep their values, and the rest stay at their defaults, so the object is half filled
			// rather than rejected.
			LoggerLib.Error("Logic Error:" + ((ex != null) ? ex.ToString() : null));
		}
	}
}
