/*
 * Describes one season pass reward entry: an ID, a progress score, a big-reward flag, and normal
 * and VIP reward maps, all filled by position from an object array.
 */
using Common;
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Config_TaskSeasonPassPermitReward_Object
{
    //  编号id
    public int iSeasonRewardID = 0;
    //  进度
    public int iScore = 0;
    //  大奖
    public bool bBigReward = false;
    //  普通奖励
    public Dictionary<int, int> kReward;
    //  VIP奖励
    public Dictionary<int, int> kVIPReward;

    public Config_TaskSeasonPassPermitReward_Object()
    {

    }

    //  构造：
    public Config_TaskSeasonPassPermitReward_Object(params object[] kList)
    {
        // Slot 2 must be a boxed bool. Any other type there, or a missing or null value in slots 0
        // to 2, throws and is logged, leaving later fields at their defaults.
        try
        {
            //  编号id
            iSeasonRewardID = (int)kList[0];
            //  进度
            iScore = (int)kList[1];
            //  大奖
            bBigReward = (bool)kList[2];
            //  普通奖励
            kReward = (Dictionary<int, int>)kList[3];
            //  VIP奖励
            kVIPReward = (Dictionary<int, int>)kList[4];
        }
        catch (Exception e)
        {
            LoggerLib.Error("Logic Error:" + e);
        }
    }
}
