/*
 * Holds one skill lottery pool record, with fields filled by position from an object argument
 * list. A failed cast or a too-short list is logged, and the remaining fields keep their defaults.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

[System.Serializable]
public class Config_LotterySkillPool_Object
{
	public int iID;
	public string kName = string.Empty;
	public int iSort;
	public List<string> kImageBk;
	public string kDes = string.Empty;
	public string kDesColor = string.Empty;
	public List<int> kCostAsset;
	public int iOrangeSkillProp;
	public int iPurpleSkillProp;
	public int iBlueSkillProp;
	public int iGreenSkillProp;
	public int iWhiteSkillProp;
	public List<int> kSpecialSkillUpProp;
	public List<int> kDiscountRatio;
	public int iDiscountDuring;
	public int iReplaceCount;
	public int iReplaceID;
	public int iDuringTime;
	public int iMaxCount;
	public List<int> RefreshMaxCountTimeList;

	public Config_LotterySkillPool_Object()
	{
	}

	/// <summary>
	/// Index 0 maps to iID and index 19 to RefreshMaxCountTimeList, so arguments must follow this
	/// order. Int fields unbox and throw on any other boxed type, while kName, kDes and kDesColor
	/// use as and become null for a non-string.
	/// </summary>
	public Config_LotterySkillPool_Object(params object[] kList)
	{
		try
		{
			iID = (int)kList[0];
			kName = kList[1] as string;
			iSort = (int)kList[2];
			kImageBk = (List<string>)kList[3];
			kDes = kList[4] as string;
			kDesColor = kList[5] as string;
			kCostAsset = (List<int>)kList[6];
			iOrangeSkillProp = (int)kList[7];
			iPurpleSkillProp = (int)kList[8];
			iBlueSkillProp = (int)kList[9];
			iGreenSkillProp = (int)kList[10];
			iWhiteSkillProp = (int)kList[11];
			kSpecialSkillUpProp = (List<int>)kList[12];
			kDiscountRatio = (List<int>)kList[13];
			iDiscountDuring = (int)kList[14];
			iReplaceCount = (int)kList[15];
			iReplaceID = (int)kList[16];
			iDuringTime = (int)kList[17];
			iMaxCount = (int)kList[18];
			RefreshMaxCountTimeList = (List<int>)kList[19];
		}
		catch (Exception e)
		{
			// The exception is only logged, so the caller gets the object with every field after
			// the failing index left at its default.
			Common.LoggerLib.Error("Logic Error:" + e);
		}
	}
}
