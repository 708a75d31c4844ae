/*
 * Defines a help-text record of ID, title and description, plus a shared table of these records
 * keyed by ID. The table is built once in its constructor and read through Get, which returns null
 * when the ID is absent. The IDs are not contiguous: 1004 and 1005 are skipped, so Get(1004)
 * returns null.
 */
using System.Collections.Generic;
using Common;
using System.Xml.Serialization;
 
 
 
 
/// <summary>
/// The parameterless constructor leaves iID at 0 and both strings empty.
/// </summary>
[System.Serializable]
public class Config_HelpWindTextContent_Object { 
    /// <summary>
    /// 文本ID
    /// </summary>  
    public int iID;
    /// <summary>
    /// 标题
    /// </summary>  
    public string kTitle = string.Empty;
    /// <summary>
    /// 描述
    /// </summary>  
    public string kDesc = string.Empty;
 
    public Config_HelpWindTextContent_Object() { } 
    /// <summary>
    /// Expects the arguments in the order int, string, string. A non-int first argument makes the
    /// unboxing cast throw, and fewer than three arguments makes indexing throw. Either exception
    /// is logged, and any fields assigned before the failure keep their new values. Using "as
    /// string" gives null for a non-string argument instead of throwing.
    /// </summary>
    public Config_HelpWindTextContent_Object(params object[] kList) 
    { 
        try 
        {
            this.iID = (int)kList[0]; 
            this.kTitle = kList[1] as string; 
            this.kDesc = kList[2] as string;
        } 
        catch (System.Exception ex) 
        { 
             LoggerLib.Error("Logic Error:" + ex, 26, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_HelpWindTextContent.cs", ".ctor");
        } 
    } 
}
 
public class Config_HelpWindTextContent
{
    private static Config_HelpWindTextContent m_kInstance;
    public static Config_HelpWindTextContent Instance => m_kInstance ?? (m_kInstance = new Config_HelpWindTextContent());
    public readonly Dictionary<int, Config_HelpWindTextContent_Object> m_kAllObject = new Dictionary<int, Config_HelpWindTextContent_Object>();
 
    public Config_HelpWindTextContent()
    { 
        m_kAllObject.Add(1001, new Config_HelpWindTextContent_Object(1001,"选择出生点","江湖初始出生点为6个，右上小地图显示为黑色小点，选择一个出生点，并依次为起点逐步占领各个门派"));
		m_kAllObject.Add(1002, new Config_HelpWindTextContent_Object(1002,"占领门派","各个门派依次连接，玩家仅能占领已占领或已选择的出生点相连的门派"));
		m_kAllObject.Add(1003, new Config_HelpWindTextContent_Object(1003,"战斗规则","双方侠客按照顺序依次出战，根据双方战损情况扣侠客血量，数轮战斗后，所有侠客血量为0的一方判定为战败。"));
		m_kAllObject.Add(1006, new Config_HelpWindTextContent_Object(1006,"再战门派","占领的门派将开启再战模式，再战可一次性获得奖励和阵容等级经验。"));
		m_kAllObject.Add(1007, new Config_HelpWindTextContent_Object(1007,"门派职位","每个门派会有不同数量等级的职位，每个职位挑战成功后会获得该职位并持续产出对应资源，最高可累计24小时产量。"));
		m_kAllObject.Add(1008, new Config_HelpWindTextContent_Object(1008,"精英挑战","完成天下事件后开启门派的精英挑战，一次性获得较多奖励。"));
		m_kAllObject.Add(1009, new Config_HelpWindTextContent_Object(1009,"体力规则","挑战门派、再战门派、精英挑战会消耗10点体力。体力每6分钟回复1点，每日可消耗元宝兑换5次体力。"));
		m_kAllObject.Add(1010, new Config_HelpWindTextContent_Object(1010,"最终目的","完成所有天下事件。"));
		// This description contains newline characters, so it spans several lines when shown.
		m_kAllObject.Add(1011, new Config_HelpWindTextContent_Object(1011,"赛季结算奖励","本赛季结束时，根据拥有华山职位来确定赛季奖励:\n1级职位：1000元宝\n2级职位：3000元宝\n3级职位：5000元宝\n"));
    } 
    
    /// <summary>
    /// Returns the stored object itself, not a copy, or null when the ID is missing.
    /// </summary>
    public Config_HelpWindTextContent_Object Get(int kID)
    {
        Config_HelpWindTextContent_Object kObj = null;
        if (!m_kAllObject.TryGetValue(kID, out kObj))
        {
            return null;
        }

        return kObj;
    }
}
