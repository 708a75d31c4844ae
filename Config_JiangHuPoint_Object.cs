/*
 * Holds one JiangHu point row; the params constructor fills each field from an object array by
 * position, casting to the field's type, and logs instead of throwing on a missing or mistyped
 * value.
 */
using System;
using System.Collections.Generic;
using Common;

[Serializable]
public class Config_JiangHuPoint_Object{
	public int iID;
	public string kName = string.Empty;
	public string kIconImage = string.Empty;
	public List<int> kPointPos;
	public List<int> kConnectPoint;
	public string kPointDes = string.Empty;
	public int iBattleSkinID;
	public int iPointScore;
	public bool bIsBorn;
	public int iPointLevel;
	public List<int> kOccupyNPCList;
	public int iOccupyCostStrength;
	public List<int> kOccupyReward;
	public List<int> kDailyOccupyReward;
	public List<int> kLordInfoList;
	public int iDiffCostStrength;
	public List<int> kPassDiffNPCList;
	public List<int> kPassDiffReward;
	public List<int> kDailyDiffReward;

	public Config_JiangHuPoint_Object(){}
	/// <summary>
	/// Expects 19 values, index 0 for iID through index 18 for kDailyDiffReward; a shorter array
	/// stops at the first missing index.
	/// </summary>
	public Config_JiangHuPoint_Object(params object[] kList){
		try{
			iID = (int)kList[0];
			// A null or non-string value becomes null here, replacing the empty-string default.
			kName = kList[1] as string;
			kIconImage = kList[2] as string;
			kPointPos = (List<int>)kList[3];
			kConnectPoint = (List<int>)kList[4];
			kPointDes = kList[5] as string;
			iBattleSkinID = (int)kList[6];
			iPointScore = (int)kList[7];
			bIsBorn = (bool)kList[8];
			iPointLevel = (int)kList[9];
			kOccupyNPCList = (List<int>)kList[10];
			iOccupyCostStrength = (int)kList[11];
			kOccupyReward = (List<int>)kList[12];
			kDailyOccupyReward = (List<int>)kList[13];
			kLordInfoList = (List<int>)kList[14];
			iDiffCostStrength = (int)kList[15];
			kPassDiffNPCList = (List<int>)kList[16];
			kPassDiffReward = (List<int>)kList[17];
			kDailyDiffReward = (List<int>)kList[18];

		}catch(Exception kError){
			LoggerLib.Error("Logic Error:" + kError);
		}
	}
}
