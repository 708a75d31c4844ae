/*
 * Describes one biography record built from a positional argument list: ID, type, title, name,
 * content, then unlock-price and reward maps.
 */
using System.Collections.Generic;
using Common;

/// <summary>
/// 只用于记录Config文件的结构定义
/// </summary>
[System.Serializable]
public class Config_Biographies_Object
{
    public Config_Biographies_Object() { }
    public Config_Biographies_Object(params object[] kList)
    {
        // Items are read in order, so a bad cast stops at that item and the later fields keep
        // their defaults.
        try
        {
            this.iID = (int)kList[0];
            this.iType = (int)kList[1];
            this.kTitle = kList[2] as string;
            this.kName = kList[3] as string;
            this.kContent = kList[4] as string;
            // A null item casts to a null map without throwing, while any other type throws and
            // leaves kReward unassigned.
            this.kUnLockPrice = (System.Collections.Generic.Dictionary<int, int>)kList[5];
            this.kReward = (System.Collections.Generic.Dictionary<int, int>)kList[6];
        }
        catch (System.Exception e)
        {
            LoggerLib.Error("Logic Error:" + e);
        }
    }
    public int iID;
    public int iType;
    public string kTitle = string.Empty;
    public string kName = string.Empty;
    public string kContent = string.Empty;
    public System.Collections.Generic.Dictionary<int, int> kUnLockPrice;
    public System.Collections.Generic.Dictionary<int, int> kReward;
}
