/*
 * Turns skill data from four sources into one list of uniform skill items and groups their config
 * IDs by way and by sect. SkillInfoAdapter_Item reads star level, stage and level from whichever
 * source it is given and keeps the skill config. Each Init overload rebuilds the item list and
 * both grouping dictionaries together, one item at a time. SkillItemSort is called separately
 * afterwards to put the items in descending grade order.
 */
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Protocol;
using UnityEngine;

/// <summary>
/// Holds one skill as a flat record. For the two protocol sources the config is looked up in
/// Config_Skill by ID; for the two fight item sources it is taken as given.
/// </summary>
public class SkillInfoAdapter_Item
{
    /// <summary> 技能_配置 </summary>
    public Config_Skill_Object m_kSkillObject = null;
    int m_iStartLevel;
    int m_iSkillStage;
    int m_iSkillLevel;

    public SkillInfoAdapter_Item(ST_JIANGHU_SKILL_ITEM kInfo)
    {
        m_kSkillObject = Config_Skill.Instance.Get(kInfo.ConfigID);
        m_iStartLevel = kInfo.StarLevel;
        m_iSkillStage = kInfo.Stage;
        m_iSkillLevel = kInfo.Level;
    }

    public SkillInfoAdapter_Item(ST_SKILL_RECORD_ITEM kInfo)
    {
        m_kSkillObject = Config_Skill.Instance.Get(kInfo.ConfigID);
        m_iStartLevel = kInfo.StarLevel;
        m_iSkillStage = kInfo.Stage;
        m_iSkillLevel = kInfo.Level;
    }

    public SkillInfoAdapter_Item(FightRoleSkillItem kInfo)
    {
        m_kSkillObject = kInfo.m_kSkillObject;
        m_iStartLevel = kInfo.m_iStarLevel;
        m_iSkillStage = kInfo.SkillStage;
        m_iSkillLevel = kInfo.SkillLevel;
    }

    public SkillInfoAdapter_Item(FightRecordSkillItem kInfo)
    {
        m_kSkillObject = kInfo.m_kObject;
        m_iStartLevel = kInfo.m_iStarLevel;
        m_iSkillStage = kInfo.m_kSkillStage;
        m_iSkillLevel = kInfo.m_kSkillLevel;
    }

    //技能买入价
    public string SkillSmallModel { get { return m_kSkillObject.kSmallModel; } }
    public string SkillName { get { return m_kSkillObject.kName; } }
    /// <summary>
    /// Cost triples for each star above 1. With iCost 2, star 3 gives 2 * 3^2 = 18, while star 1
    /// gives just 2. Below star 1 the power is a fraction and the int cast gives 0: star 0 gives
    /// 3^-1 ≈ 0.33, which becomes 0.
    /// </summary>
    public int SkillPrice { get { return m_kSkillObject.iCost * (int)System.Math.Pow(3, m_iStartLevel - 1); } }
    /// <summary> 心法星级 </summary>
    public int StartLevel { get { return m_iStartLevel; } }
    /// <summary> 技能等级 </summary>
    public int SkillLevel { get { return m_iSkillLevel; } }
    /// <summary> 技能进阶 </summary>
    public int SkillStage { get { return m_iSkillStage; } }
}

public class SkillInfoAdapter
{
    /// <summary>
    /// Keys are sect values from the skill config, and values are the distinct skill IDs in the
    /// lineup for that sect; both dictionaries are rebuilt on every Init that returns true.
    /// </summary>
    public Dictionary<int, List<int>> m_kSectFateTakeEffectDict = new Dictionary<int, List<int>>();      //门派联动列表
    public Dictionary<int, List<int>> m_kWayFateTakeEffectDict = new Dictionary<int, List<int>>();      //流派联动列表
    public List<SkillInfoAdapter_Item> m_kLineUpSkillItemList = new List<SkillInfoAdapter_Item>();

    /// <summary>
    /// Returns false on empty input without clearing, so the list and dictionaries keep whatever an
    /// earlier Init left in them. Otherwise it returns true after adding one item per entry, in
    /// input order.
    /// </summary>
    public bool Init(RepeatedField<ST_SKILL_RECORD_ITEM> SkillRecordInfoList)
    {
        if (SkillRecordInfoList.Count == 0)
        {
            return false;
        }
        // The item list and the way and sect dictionaries are cleared, so no entries remain from earlier
        // Init calls.
        m_kLineUpSkillItemList.Clear();
        m_kWayFateTakeEffectDict.Clear();
        m_kSectFateTakeEffectDict.Clear();

        //注：SkillRecordInfoList 里不存在的技能不会返回
        foreach (var item in SkillRecordInfoList)
        {
            SkillInfoAdapter_Item kSkillInfoAdapter_Item = new SkillInfoAdapter_Item(item);
            m_kLineUpSkillItemList.Add(kSkillInfoAdapter_Item);
            CalculationLineUpSkill(kSkillInfoAdapter_Item);
        }

        return true;
    }

    public bool Init(MapField<int, ST_JIANGHU_SKILL_ITEM> skillItemMap)
    {
        if (skillItemMap.Count == 0)
        {
            return false;
        }
        m_kLineUpSkillItemList.Clear();
        m_kWayFateTakeEffectDict.Clear();
        m_kSectFateTakeEffectDict.Clear();

        //注：SkillRecordInfoList 里不存在的技能不会返回
        foreach (var item in skillItemMap.Values)
        {
            SkillInfoAdapter_Item kSkillInfoAdapter_Item = new SkillInfoAdapter_Item(item);
            m_kLineUpSkillItemList.Add(kSkillInfoAdapter_Item);
            CalculationLineUpSkill(kSkillInfoAdapter_Item);
        }

        return true;
    }

    /// <summary>
    /// Internal, unlike the other overloads, so it can be called only from within the same
    /// assembly.
    /// </summary>
    internal bool Init(List<FightRecordSkillItem> SkillRecordInfoList)
    {
        if (SkillRecordInfoList.Count == 0)
        {
            return false;
        }
        m_kLineUpSkillItemList.Clear();
        m_kWayFateTakeEffectDict.Clear();
        m_kSectFateTakeEffectDict.Clear();

        //注：SkillRecordInfoList 里不存在的技能不会返回
        foreach (var item in SkillRecordInfoList)
        {
            SkillInfoAdapter_Item kSkillInfoAdapter_Item = new SkillInfoAdapter_Item(item);
            m_kLineUpSkillItemList.Add(kSkillInfoAdapter_Item);
            CalculationLineUpSkill(kSkillInfoAdapter_Item);
        }

        return true;
    }

    public bool Init(List<FightRoleSkillItem> SkillRecordInfoList)
    {
        if (SkillRecordInfoList.Count == 0)
        {
            return false;
        }
        m_kLineUpSkillItemList.Clear();
        m_kWayFateTakeEffectDict.Clear();
        m_kSectFateTakeEffectDict.Clear();

        //注：SkillRecordInfoList 里不存在的技能不会返回
        foreach (var item in SkillRecordInfoList)
        {
            SkillInfoAdapter_Item kSkillInfoAdapter_Item = new SkillInfoAdapter_Item(item);
            m_kLineUpSkillItemList.Add(kSkillInfoAdapter_Item);
            CalculationLineUpSkill(kSkillInfoAdapter_Item);
        }

        return true;
    }

    /// <summary>
    /// The comparator's first argument is named right, and it compares the second item against the
    /// first, so higher grades sort first. For example, star 3 quality 4 (34) comes before star 2
    /// quality 5 (25). List.Sort is not stable, so items with equal grades may swap places.
    /// </summary>
    public void SkillItemSort()
    {
        m_kLineUpSkillItemList.Sort((right, left) =>
        {
            return GetCardGrad(left).CompareTo(GetCardGrad(right));
        });
    }

    /// <summary>
    /// Adds the skill's ID to the list for its way and to the list for its sect, creating each list
    /// on first use. The Contains checks keep each ID once per list, so two items of the same skill
    /// leave a single ID in each list.
    /// </summary>
    private void CalculationLineUpSkill(SkillInfoAdapter_Item skillInfo)
    {
        Config_Skill_Object tmpSkillObject = skillInfo.m_kSkillObject;

        //流派联动
        if (!m_kWayFateTakeEffectDict.TryGetValue(tmpSkillObject.iWay, out List<int> wayList))
        {
            wayList = new List<int>();
            m_kWayFateTakeEffectDict.Add(tmpSkillObject.iWay, wayList);
        }
        if (!wayList.Contains(tmpSkillObject.iID))
        {
            wayList.Add(tmpSkillObject.iID);
        }

        //门派联动
        if (!m_kSectFateTakeEffectDict.TryGetValue(tmpSkillObject.iSect, out List<int> sectList))
        {
            sectList = new List<int>();
            m_kSectFateTakeEffectDict.Add(tmpSkillObject.iSect, sectList);
        }
        if (!sectList.Contains(tmpSkillObject.iID))
        {
            sectList.Add(tmpSkillObject.iID);
        }
    }

    /// <summary>
    /// Star level is weighted by 10 and quality is added on top, so star level decides the order
    /// whenever quality stays below 10. For example, star 2 quality 3 gives 23.
    /// </summary>
    private int GetCardGrad(SkillInfoAdapter_Item kRoleSkillItem)
    {
        //  心法星级10级 10
        //  心法品质 5级 5
        int iResult = 0;
        iResult += kRoleSkillItem.StartLevel * 10;           //技能星级所占分数
        iResult += kRoleSkillItem.m_kSkillObject.iQuality;    //技能层次所占分数
        return iResult;
    }
}
