/*
 * Holds one fates record whose positional constructor casts ten object-array slots, in order, into
 * ints, strings and three integer lists.
 */
using Common;
using System;
using System.Collections.Generic;

[Serializable]
public class Config_Fates_Object
{
    public int iID;
    public int iBaseID;
    public int iAnimID;
    public System.String kName = System.String.Empty;
    public int iLevel;
    public int iSkillConflictType;
    public System.String kIcon = System.String.Empty;
    public List<System.Int32> kRecords;
    public List<System.Int32> kAppendEffect;
    public List<System.Int32> kAppendSkillAction;
    public Config_Fates_Object()
    {

    }
    public Config_Fates_Object(params System.Object[] kList)
    {
        try
        {
            iID = (int)kList[0];
            iBaseID = (int)kList[1];
            iAnimID = (int)kList[2];
            // A non-string slot gives null rather than an exception; a short array or failed int
            // cast is logged, and later fields keep their defaults.
            kName = kList[3] as System.String;
            iLevel = (int)kList[4];
            iSkillConflictType = (int)kList[5];
            kIcon = kList[6] as System.String;
            kRecords = (List<System.Int32>)(kList[7]);
            kAppendEffect = (List<System.Int32>)(kList[8]);
            kAppendSkillAction = (List<System.Int32>)(kList[9]);
        }
        catch (System.Exception kException)
        {
            LoggerLib.Error("Logic Error:" + kException);
        }
    }
}
