using System;
using System.Collections.Generic;

/// <summary>
/// 传记: the stories of the biography screen, grouped by type. Columns: ID, type, title, name,
/// content, unlock price (item ID to count; none means free), reward (item ID to count).
/// </summary>
public class Config_Biographies
{
    static Config_Biographies m_kInstance;
    public static Config_Biographies Instance
    {
        get { return m_kInstance ?? (m_kInstance = new Config_Biographies()); }
    }

    public readonly Dictionary<int, Config_Biographies_Object> m_kAllObject = new Dictionary<int, Config_Biographies_Object>();

    public Config_Biographies()
    {
        m_kAllObject.Add(1001, new Config_Biographies_Object(1001, 1, "侠客传", "初出茅庐", "少年背剑下山，第一次看见了山外的江湖。", null, new Dictionary<int, int>() { { 101, 500 } }));
        m_kAllObject.Add(1002, new Config_Biographies_Object(1002, 1, "侠客传", "客栈风云", "客栈里人来人往，一场比武就此开场。", new Dictionary<int, int>() { { 101, 1000 } }, new Dictionary<int, int>() { { 102, 20 } }));
        m_kAllObject.Add(2001, new Config_Biographies_Object(2001, 2, "江湖志", "门派之争", "各派为一本秘籍争执不休，江湖再起波澜。", new Dictionary<int, int>() { { 101, 2000 } }, new Dictionary<int, int>() { { 102, 50 } }));
    }

    public Config_Biographies_Object Get(Int32 kID)
    {
        Config_Biographies_Object kObject = null;
        if (!m_kAllObject.TryGetValue(kID, out kObject))
            return null;
        return kObject;
    }
}
