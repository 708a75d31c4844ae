/*
 * Holds one level row, an ID and a max-exp value, filled from a two-element object array. A failed
 * int cast is logged, not thrown, and leaves the fields at their defaults.
 */
using System;
using Common;

/// <summary>
/// 角色等级数据
/// </summary>

[System.Serializable]
public class Config_PlayerCharacterLevel_Object
{
    public int iID;
    public int iMaxExp;

    public Config_PlayerCharacterLevel_Object() { }

    public Config_PlayerCharacterLevel_Object(params object[] kList)
    {
        try
        {
            this.iID = (Int32)kList[0];
            this.iMaxExp = (Int32)kList[1];
        }
        catch (Exception e)
        {
            LoggerLib.Error("Logic Error:" + e);
        }
    }
}
