/*
 * Defines a row of an ID, a low-score value and five int lists, filled from seven positional
 * arguments. A cast or index failure is logged and leaves the later fields unset.
 */
using System;
using System.Collections.Generic;

[System.Serializable]
public class Config_JiangHuAdventureReward_Object : object
{

    public int iID;
    public int iLowScore;
    public List<int> kReward1;
    public List<int> kReward2;
    public List<int> kReward3;
    public List<int> kReward4;
    public List<int> kReward5;

    public Config_JiangHuAdventureReward_Object() { }

    public Config_JiangHuAdventureReward_Object(params object[] kList)
    {
        try
        {
            // Each (int) unbox needs an exact boxed int; a boxed long or short throws
            // InvalidCastException.
            iID = (int) kList[0];
            iLowScore = (int) kList[1];
            kReward1 = (List<int>) kList[2];
            kReward2 = (List<int>) kList[3];
            kReward3 = (List<int>) kList[4];
            kReward4 = (List<int>) kList[5];
            kReward5 = (List<int>) kList[6];

        }
        catch (Exception e)
        {
            Common.LoggerLib.Error("Logic Error:" + e, 34, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_JiangHuAdventureReward.cs", ".ctor");
        }
    }
}
