using System;
using System.Collections.Generic;

[Serializable]
public class Config_FightAnim_Object
{
	public int iID;
	public string kName = string.Empty;
	public string kImageName = string.Empty;
	public string kBattleDescribe = string.Empty;
	public string kSmallIcon = string.Empty;
	public int iControl;
	public int iType;
	public string kAnim = string.Empty;
	public string kAudio = string.Empty;
	public string kAnimAttackEffect = string.Empty;
	public string kAnimHurt = string.Empty;
	public int kAnimHurtDelay;
	public string kAnimHurtEffect = string.Empty;
	public List<int> kAnimHurtEffect_Count;

	public Config_FightAnim_Object()
	{
	}

	/// <summary>
	/// Fills fields by position from kList, indices 0 to 13 in declaration order.
	/// </summary>
	public Config_FightAnim_Object(params object[] kList)
	{
		try
		{
			// Unboxing throws if the entry is null or not a boxed int, and a list shorter than 14
			// throws too.
			iID = (int)kList[0];
			// "as string" turns a null or non-string entry into null, replacing the string.Empty
			// default.
			kName = kList[1] as string;
			kImageName = kList[2] as string;
			kBattleDescribe = kList[3] as string;
			kSmallIcon = kList[4] as string;
			iControl = (int)kList[5];
			iType = (int)kList[6];
			kAnim = kList[7] as string;
			kAudio = kList[8] as string;
			kAnimAttackEffect = kList[9] as string;
			kAnimHurt = kList[10] as string;
			kAnimHurtDelay = (int)kList[11];
			kAnimHurtEffect = kList[12] as string;
			kAnimHurtEffect_Count = (List<int>)kList[13];
		}
		catch (Exception ex)
		{
			// Logged without rethrow, so fields set before the failing index keep their values and
			// the rest keep defaults.
			Common.LoggerLib.Error("Logic Error:" + ex, 48, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_FightAnim.cs", ".ctor");
		}
	}
}
