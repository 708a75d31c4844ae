/*
 * Holds one lord setting row, whose fields the params constructor fills by position from ID to the
 * cost map.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Common;

[System.Serializable]
public class Config_JiangHuPoint_Lord_Object
{
	public int iID;
	public int iProtectMinutes;
	public float kProtectPer;
	public List<Int32> kLordCountInfoList;
	public List<Int32> kLordReward;
	public List<Int32> kLordNPCList;
	public Dictionary<int, int> kCostAsset;

	public Config_JiangHuPoint_Lord_Object() { }
    /// <summary>
    /// Each item is unboxed or cast by exact type, so position 2 must be a boxed float; a boxed
    /// double or int throws. A wrong type or a short array is caught and logged, and the fields
    /// from the failing one onward keep their defaults.
    /// </summary>
    public Config_JiangHuPoint_Lord_Object(params object[] kList)
    {
        try
        {
            this.iID = (int)kList[0];
            this.iProtectMinutes = (int)kList[1];
            this.kProtectPer = (float)kList[2];
            this.kLordCountInfoList = (List<Int32>)kList[3];
            this.kLordReward = (List<Int32>)kList[4];
            this.kLordNPCList = (List<Int32>)kList[5];
            this.kCostAsset = (Dictionary<int, int>)kList[6];
        }
        catch (System.Exception innerException)
        {
            LoggerLib.Error("Logic Error:" + innerException);
        }
    }
}
