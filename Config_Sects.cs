/*
 * Holds a fixed table of six sect entries, built in code and looked up by integer ID. The shared
 * instance is created on the first read of Instance, its constructor fills m_kAllObject, and Get
 * reads from that dictionary. Entry arguments are positional, so their order must match the
 * Config_Sects_Object constructor.
 */
using System.Collections.Generic;
using Common;

public class Config_Sects
{
    private static Config_Sects m_kInstance = null;
    public static Config_Sects Instance
    {
        // Creates the instance on the first access, and later reads return that same object, so
        // the table is normally built once.
        get { return m_kInstance ?? (m_kInstance = new Config_Sects()); }
    }
    /// <summary>
    /// Each key repeats the entry's first argument. Add throws on a duplicate key, so a new entry
    /// needs an unused ID.
    /// </summary>
    public readonly Dictionary<int, Config_Sects_Object> m_kAllObject = new Dictionary<int, Config_Sects_Object>();
    public Config_Sects()
    {
        // Each tier description begins with a value from the second list (2, 4, 6), so the
        // descriptions and that list line up by position.
        m_kAllObject.Add(1,new Config_Sects_Object(1,"青城",1,"控场削弱","FateIcon_qingcheng","bg_qingcheng","青城的背景故事","2青城：开场前2回合，敌方随机1区，无法发动普通攻击，技能伤害减少10%，每个效果独立判定。","4青城：开场前2回合，敌方随机2区，无法发动普通攻击，技能伤害减少38%，每个效果独立判定。","6青城：开场前2回合，敌方随机2区，无法发动普通攻击，技能伤害减少75%，每个效果独立判定。",new List<int>{1,2,3},new List<int>{2,4,6},new List<int>{1011,1012,1013}));;
        m_kAllObject.Add(2,new Config_Sects_Object(2,"逍遥",2,"三板斧","FateIcon_xiaoyao","bg_xiaoyao","逍遥的背景故事","2逍遥：开场前3回合，我方随机2区，内功伤害加成（1回合15%，2回合8%，3回合4%）","4逍遥：开场前3回合，我方随机2区，内功伤害加成（1回合60%，2回合40%，3回合20%）","6逍遥：开场前3回合，我方随机2区，内功伤害加成（1回合120%，2回合80%，3回合40%）",new List<int>{2,3,4},new List<int>{2,4,6},new List<int>{1021,1022,1023}));;
        m_kAllObject.Add(3,new Config_Sects_Object(3,"少林",3,"超强恢复","FateIcon_shaolin","bg_shaolin","少林的背景故事","2少林：我方全区受到伤害时有50%概率恢复28气量","4少林：我方全区受到伤害时有50%概率恢复112气量","6少林：我方全区受到伤害时有50%概率恢复224气量",new List<int>{3,4,5},new List<int>{2,4,6},new List<int>{1031,1032,1033}));;
        m_kAllObject.Add(4,new Config_Sects_Object(4,"丐帮",4,"卸敌之力","FateIcon_gaibang","bg_gaibang","丐帮的背景故事","2丐帮：开场前3回合，敌方随机2区，造成所有招式伤害减少8%","4丐帮：开场前3回合，敌方随机2区，造成所有招式伤害减少30%，第4、5回合不分敌我进行攻击","6丐帮：开场前3回合，敌方随机2区，造成所有招式伤害减少60%，第4、5回合不分敌我进行攻击",new List<int>{1,3,5},new List<int>{2,4,6},new List<int>{1041,1042,1043}));;
        m_kAllObject.Add(5,new Config_Sects_Object(5,"大理",5,"恢复再战","FateIcon_dali","bg_dali","大理的背景故事","2大理：开场前2回合，我方随机2区受到内功伤害恢复50气量。第3、5、7回合普攻后追加25%的伤害","4大理：开场前2回合，我方随机2区受到内功伤害恢复200气量。第3、5、7回合普攻后追加100%的伤害","6大理：开场前2回合，我方随机2区受到内功伤害恢复400气量。第3、5、7回合普攻后追加200%的伤害",new List<int>{1,2,5},new List<int>{2,4,6},new List<int>{1051,1052,1053}));;
        // This entry has only two tiers, {2,3}, so the third description is an empty string.
        m_kAllObject.Add(6,new Config_Sects_Object(6,"散人",6,"回复控制","FateIcon_sanren","bg_sanren","散人的背景故事","2散人：前四回合丹田区增加伤害9%，前一回合大周天区免疫所有控制。","3散人：前四回合丹田区增加伤害32%，前两回合大周天区免疫所有控制。","",new List<int>{1,2,5},new List<int>{2,3},new List<int>{1061,1062}));;
    }
    /// <summary>
    /// Returns null for an unknown ID instead of throwing, so callers must check the result.
    /// </summary>
    public Config_Sects_Object Get(int kID)
    {
        Config_Sects_Object kItem = null;
        if (m_kAllObject.TryGetValue(kID, out kItem) == false)
        {
            return null;
        }
        return kItem;
    }
}
