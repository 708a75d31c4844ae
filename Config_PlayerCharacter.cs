/*
 * Describes playable character rows and a lazily built singleton table of nine of them, keyed 1001
 * to 1009. Each row is filled from a positional object array. The table's collection initializer
 * runs when the instance is constructed, so the first read of Instance builds every row; Get then
 * returns a row or null.
 */
using System;
using System.Collections.Generic;
using Common;

/// <summary>
/// 玩家角色数值
/// </summary>

[System.Serializable]
public class Config_PlayerCharacter_Object
{
    public int iID;
    public string kName   = string.Empty;
    public int iSect;                 //门派
    public string kHeroSkillIcon   = string.Empty;              //英雄技能图标
    public string kHeroSkillDesc   = string.Empty;              //英雄技能描述
    public int iFate          ;       //天命Buff
    public List<int> kSkinList;       //所有皮肤资源ID

    public Config_PlayerCharacter_Object() { }

    /// <summary>
    /// Positions 0 to 6 map to ID, name, sect, icon, description, fate and skin list. An (int) cast
    /// on a boxed value throws unless the value is a boxed int, while as string yields null
    /// instead. Any exception is logged and not rethrown, so earlier fields stay set and later ones
    /// keep their defaults.
    /// </summary>
    public Config_PlayerCharacter_Object(params object[] kList)
    {
        try
        {
            iID = (int)kList[0];
            kName = kList[1] as string;
            iSect = (int)kList[2];
            kHeroSkillIcon = kList[3] as string;
            kHeroSkillDesc = kList[4] as string;
            iFate = (int)kList[5];
            // The cast keeps the caller's list instance, so changing a row's kSkinList changes the
            // table entry itself.
            kSkinList = (List<int>)kList[6];
        }
        catch (Exception e)
        {
            LoggerLib.Error("Logic Error:" + e);
        }
    }
}

public class Config_PlayerCharacter
{
    static Config_PlayerCharacter m_kInstance = null;
    /// <summary>
    /// The first read creates the instance and caches it in the static field; later reads return
    /// that same object.
    /// </summary>
    public static Config_PlayerCharacter Instance => m_kInstance ??= new Config_PlayerCharacter();

    //所有对象
    public readonly Dictionary<int, Config_PlayerCharacter_Object> m_kAllObject = new Dictionary<int, Config_PlayerCharacter_Object>()
    {

        { 1001, new Config_PlayerCharacter_Object(new object[] {1001, "穆云真", 1, "Hero_texing2","大周天受到内功伤害减少6%",3001,new List<int>(){1001,100102} } ) },
        { 1002, new Config_PlayerCharacter_Object(new object[] {1002, "陆星驰", 2, "Hero_texing1","小周天内功伤害增加7%",3002,new List<int>(){1002,100201}} ) },
        { 1003, new Config_PlayerCharacter_Object(new object[] {1003, "陆烟烟", 2, "Hero_texing5","小周天招式伤害增加7%",3003,new List<int>(){1003,100301}} ) },
        { 1004, new Config_PlayerCharacter_Object(new object[] {1004, "觉明", 3, "Hero_texing7","丹田每回合回复气量30",3004,new List<int>(){1004}} ) },
        { 1005, new Config_PlayerCharacter_Object(new object[] {1005, "何太平", 4, "Hero_texing3","丹田增加招式防御30点",3005,new List<int>(){1005,100501}} ) },
        { 1006, new Config_PlayerCharacter_Object(new object[] {1006, "何小放", 4, "Hero_texing4","大周天主动技能伤害提高5%",3006,new List<int>(){1006,100601}} ) },
        { 1007, new Config_PlayerCharacter_Object(new object[] {1007, "段拂衣", 5, "Hero_texing7","丹田内功防御增加30点",3007,new List<int>(){1007,100702}} ) },
        { 1008, new Config_PlayerCharacter_Object(new object[] {1008, "闻人哭", 6, "Hero_texing6","大周天追击技能伤害提高5%",3008,new List<int>(){1008}} ) },
        { 1009, new Config_PlayerCharacter_Object(new object[] {1009, "阿妙", 6, "Hero_texing7","大周天受到招式伤害减少6%",3009,new List<int>(){1009}}) },
    };

    /// <summary>
    /// 通过ID获取对象
    /// </summary>
    public Config_PlayerCharacter_Object Get(Int32 kID)
    {
        Config_PlayerCharacter_Object kObject = null;
        // On a miss, such as Get(1010), null is returned.
        if (!this.m_kAllObject.TryGetValue(kID, out kObject))
        {
            return null;
        }
        return kObject;
    }
}
