/*
 * Defines tab records that pair a title with a list of text IDs, held in a shared table keyed by
 * tab ID. Tab 1000 lists 1001 through 1011, including 1004 and 1005, which the help-text content
 * table does not contain.
 */
using System.Collections.Generic;
using Common;
using System.Xml.Serialization;
 
 
 
 
[System.Serializable]
public class Config_HelpWindTextTitle_Object { 
    /// <summary>
    /// 页签ID
    /// </summary>  
    public int iID;
    /// <summary>
    /// 描述
    /// </summary>  
    public List<int> iParams;
    /// <summary>
    /// 标题
    /// </summary>  
    public string kTitle = string.Empty;
 
    public Config_HelpWindTextTitle_Object() { } 
    /// <summary>
    /// The arguments come in the order ID, title, list, which differs from the order the fields are
    /// declared. Casting a null list succeeds and leaves iParams null. A list of any other type
    /// throws, and the error is logged.
    /// </summary>
    public Config_HelpWindTextTitle_Object(params object[] kList) 
    { 
        try 
        {
            this.iID = (int)kList[0]; 
            this.kTitle = kList[1] as string; 
            this.iParams = (List<int>)kList[2];
        } 
        catch (System.Exception ex) 
        { 
             LoggerLib.Error("Logic Error:" + ex, 26, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_HelpWindTextTitle.cs", ".ctor");
        } 
    } 
}
 
public class Config_HelpWindTextTitle
{
    private static Config_HelpWindTextTitle m_kInstance;
    public static Config_HelpWindTextTitle Instance => m_kInstance ?? (m_kInstance = new Config_HelpWindTextTitle());
    public readonly Dictionary<int, Config_HelpWindTextTitle_Object> m_kAllObject = new Dictionary<int, Config_HelpWindTextTitle_Object>();
 
    public Config_HelpWindTextTitle()
    { 
        m_kAllObject.Add(1000, new Config_HelpWindTextTitle_Object(1000,"江湖玩法说明", new List<int> {1001,1002,1003,1004,1005,1006,1007,1008,1009,1010,1011}));
		// This tab has a null iParams, so callers must check for null before iterating.
		m_kAllObject.Add(2000, new Config_HelpWindTextTitle_Object(2000,"武功进阶说明", null));
    } 
    
    public Config_HelpWindTextTitle_Object Get(int kID)
    {
        Config_HelpWindTextTitle_Object kObj = null;
        if (!m_kAllObject.TryGetValue(kID, out kObj))
        {
            return null;
        }

        return kObj;
    }
}
