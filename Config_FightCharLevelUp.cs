/*
 * Builds a fixed in-memory table of eight rows keyed 1 through 8, filled once when the shared
 * instance is first read, and looks rows up by ID. Each row holds an experience cap, a line-up
 * count and five integer weights, one per colour tier, and in every row the five weights sum to
 * 100.
 */
using System.Collections.Generic;
using Common;

[System.Serializable]
public class Config_FightCharLevelUp_Object
{
    public int iID;                     
    public int iMaxExp;                     
    public int iLineUpCount;                     
    public int iWhiteProp;                     
    public int iGreenProp;                     
    public int iBlueProp;                     
    public int iPurpleProp;                     
    public int iOrangeProp;                     
    public Config_FightCharLevelUp_Object() {}
    /// <summary>
    /// Reads values by position 0 to 7, and each must be a boxed int, since unboxing a long or a
    /// null throws. On any failure the error is logged and fields not yet assigned stay 0.
    /// </summary>
    public Config_FightCharLevelUp_Object( params object[] kList  )
    {
        try
        {
            iID = (int)kList[0];
            iMaxExp = (int)kList[1];
            iLineUpCount = (int)kList[2];
            iWhiteProp = (int)kList[3];
            iGreenProp = (int)kList[4];
            iBlueProp = (int)kList[5];
            iPurpleProp = (int)kList[6];
            iOrangeProp = (int)kList[7];
        }
        catch (System.Exception e)
        {
            LoggerLib.Error("Logic Error:" + e) ;
        }
    }
}
public class Config_FightCharLevelUp
{
    private static Config_FightCharLevelUp m_kInstance;
    public static Config_FightCharLevelUp Instance
    {
       get
       {
           // The instance is created on first access, and its constructor fills the table, so no
           // separate load call is needed.
           return m_kInstance ?? (m_kInstance = new Config_FightCharLevelUp ()) ;
       }
    }
    public readonly Dictionary< int ,Config_FightCharLevelUp_Object> m_kAllObject = new Dictionary<int , Config_FightCharLevelUp_Object>() ;

    public Config_FightCharLevelUp()
    {
                m_kAllObject.Add(1 , new Config_FightCharLevelUp_Object(1, 5, 2, 70, 30, 0, 0, 0));
                m_kAllObject.Add(2 , new Config_FightCharLevelUp_Object(2, 10, 3, 55, 35, 10, 0, 0));
                m_kAllObject.Add(3 , new Config_FightCharLevelUp_Object(3, 15, 4, 35, 40, 25, 0, 0));
                m_kAllObject.Add(4 , new Config_FightCharLevelUp_Object(4, 20, 5, 25, 35, 35, 5, 0));
                m_kAllObject.Add(5 , new Config_FightCharLevelUp_Object(5, 30, 6, 20, 30, 40, 10, 0));
                m_kAllObject.Add(6 , new Config_FightCharLevelUp_Object(6, 35, 7, 18, 24, 35, 20, 3));
                m_kAllObject.Add(7 , new Config_FightCharLevelUp_Object(7, 40, 8, 15, 21, 30, 28, 6));
                m_kAllObject.Add(8 , new Config_FightCharLevelUp_Object(8, 0, 9, 12, 18, 28, 32, 10));
    }

    /// <summary>
    /// Returns null rather than throwing when the ID is absent, e.g. Get(9) or Get(0).
    /// </summary>
    public Config_FightCharLevelUp_Object Get( int kID )
    {
        Config_FightCharLevelUp_Object kOut;
        if (!m_kAllObject.TryGetValue(kID, out kOut))
            return null;
        return kOut ;
    }
}
