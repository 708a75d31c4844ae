/*
 * Defines one NPC row whose fields are filled from a positional object list, and also has an empty
 * constructor that leaves every field at its default.
 */
using System.Collections.Generic;
using Common;

[System.Serializable]
public class Config_FightNPC_Object
{
    public int iID;                     
    public string kName = string.Empty;                     
    public int iSkinID;                     
    public int iBattleSkinID;                     
    public int iSect;                     
    public int iFate;                     
    public int iType;                     
    public int iWuXing;                     
    public int iRoundAddExp;                     
    public int iRoundAddCoin;                     
    public int iWinAddCoin;                     
    public int iStarCoin;                     
    public List<int> kLockCardList = null;                         
    public List<int> kShopCardList = null;                         
    public List<int> kWinGiveCardID = null;                         
    public Config_FightNPC_Object() {}
    /// <summary>
    /// Reads positions 0 to 14, where ints must be boxed int and the three lists must be
    /// List&lt;int&gt; or null. Otherwise the error is logged and later fields keep their defaults.
    /// </summary>
    public Config_FightNPC_Object( params object[] kList  )
    {
        try
        {
            iID = (int)kList[0];
            // 'as' gives null for a value that is not a string instead of throwing, which replaces
            // the empty default.
            kName = kList[1] as string;
            iSkinID = (int)kList[2];
            iBattleSkinID = (int)kList[3];
            iSect = (int)kList[4];
            iFate = (int)kList[5];
            iType = (int)kList[6];
            iWuXing = (int)kList[7];
            iRoundAddExp = (int)kList[8];
            iRoundAddCoin = (int)kList[9];
            iWinAddCoin = (int)kList[10];
            iStarCoin = (int)kList[11];
            // The cast stores the caller's list object itself, so later changes to that list show
            // up here.
            kLockCardList = (List<int>)kList[12];
            kShopCardList = (List<int>)kList[13];
            kWinGiveCardID = (List<int>)kList[14];
        }
        catch (System.Exception e)
        {
            LoggerLib.Error("Logic Error:" + e) ;
        }
    }
}
