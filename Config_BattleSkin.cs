/*
 * Holds the battle scene skin table as a lazily created singleton whose constructor fills a
 * dictionary keyed by ID, with each row built from a positional argument list. Get looks a row up
 * by ID and returns null when the ID is absent.
 */
using System.Collections.Generic;
using Common;

/// <summary>
/// 只用于记录Config文件的结构定义
/// </summary>
[System.Serializable]
public class Config_BattleSkin_Object
{
    public Config_BattleSkin_Object() { }
    public Config_BattleSkin_Object(params object[] kList)
    {
        // If kList has fewer than three items or kList[0] is not a boxed int, the exception is
        // logged. Every field not yet assigned then keeps its default, so iID stays 0 and the
        // strings stay empty.
        try
        {
            this.iID = (int)kList[0];
            // The as cast gives null rather than throwing when the item is not a string, which
            // replaces the empty-string default.
            this.kName = kList[1] as string;
            this.kModel = kList[2] as string;
        }
        catch (System.Exception e)
        {
            LoggerLib.Error("Logic Error:" + e);
        }
    }
    public int iID;
    public string kName = string.Empty;
    public string kModel = string.Empty;
}
/// <summary>
/// 战斗场景类
/// </summary>
public class Config_BattleSkin
{
    static Config_BattleSkin m_kInstance;

    public static Config_BattleSkin Instance
    {
        // The instance is built on first access, and that first access runs the constructor that
        // fills the table.
        get { return m_kInstance ?? (m_kInstance = new Config_BattleSkin()); }
    }

    // ================================ 以下属于自动生成区域 ================================
    public readonly Dictionary<int, Config_BattleSkin_Object> m_kAllObject = new Dictionary<int, Config_BattleSkin_Object>();
    public Config_BattleSkin()
    {
        // Dictionary.Add throws on a duplicate key, so each ID in this list must be unique.
        m_kAllObject.Add(0, new Config_BattleSkin_Object(0, "擂台默认", "scenes00_SkeletonData"));
        m_kAllObject.Add(1001, new Config_BattleSkin_Object(1001, "村口茶肆 春", "scenes01_SkeletonData"));
        m_kAllObject.Add(1002, new Config_BattleSkin_Object(1002, "村口茶肆 冬", "scenes02_SkeletonData"));
    }

    //获取数据
    public Config_BattleSkin_Object Get(int kID)
    {
        Config_BattleSkin_Object kData = null;
        // TryGetValue leaves kData null on a miss, so for example Get(5) returns null while
        // Get(1001) returns the spring row.
        if( !m_kAllObject.TryGetValue(kID, out kData) )
        {
            return null;
        }
        return kData;
    }
// ================================ 以上属于自动生成区域 ================================
}
