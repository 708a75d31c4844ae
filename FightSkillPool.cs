using System;
using System.Collections.Generic;
using Common;

/// <summary>
/// The battlefield's shared card pool. Every skill of Config_BattleFields.kSkillList starts with
/// kSkillPoolCountList[quality - 10] copies; shops draw from it and sold or refreshed cards go
/// back. Every card drawn gets a new logic ID, counted from 1 within the fight, so all clients that
/// draw with the same seed get the same cards and IDs.
/// </summary>
public class FightSkillPool
{
    /// <summary> 配置ID 剩余数量 </summary>
    private Dictionary<int, int> m_kSkillCountDict;

    /// <summary> 品质 配置ID列表 (qualities 11 to 15: white, green, blue, purple, orange) </summary>
    private Dictionary<int, List<int>> m_kQualitySkillDict;

    private int m_iLogicID;

    public FightSkillPool(Config_BattleFields_Object kObject)
    {
        m_kSkillCountDict = new Dictionary<int, int>();
        m_kQualitySkillDict = new Dictionary<int, List<int>>();
        m_iLogicID = 0;
        if (kObject.kSkillList == null || kObject.kSkillPoolCountList == null)
        {
            LoggerLib.Error(string.Format("Config_BattleFields {0}: 卡池配置错误", kObject.iID));
            return;
        }
        foreach (int iConfigID in kObject.kSkillList)
        {
            Config_Skill_Object kSkillObject = Config_Skill.Instance.Get(iConfigID);
            if (kSkillObject == null)
            {
                LoggerLib.Error(string.Format("配置缺失 Config_Skill:{0}", iConfigID));
                continue;
            }
            int iIndex = kSkillObject.iQuality - 10;
            int iCount = iIndex >= 0 && iIndex < kObject.kSkillPoolCountList.Count ? kObject.kSkillPoolCountList[iIndex] : 0;
            if (m_kSkillCountDict.ContainsKey(iConfigID))
            {
                continue;
            }
            m_kSkillCountDict.Add(iConfigID, iCount);
            List<int> kList;
            if (!m_kQualitySkillDict.TryGetValue(kSkillObject.iQuality, out kList))
            {
                kList = new List<int>();
                m_kQualitySkillDict.Add(kSkillObject.iQuality, kList);
            }
            kList.Add(iConfigID);
        }
    }

    /// <summary>
    /// Draws one card for a shop of a role at iLevel: first a quality by the level's chances
    /// (Config_FightCharLevelUp, qualities with no copies left skipped), then a skill of that
    /// quality weighted by the copies left. With the pool empty the object keeps config ID 0.
    /// </summary>
    public void FetchSkillItem(int iLevel, Random kRandom, out FightPoolSkillObject kObject)
    {
        kObject = new FightPoolSkillObject();
        Config_FightCharLevelUp_Object kLevelObject = Config_FightCharLevelUp.Instance.Get(iLevel);
        if (kLevelObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_FightCharLevelUp:{0}", iLevel));
            return;
        }
        int[] kPropList = { kLevelObject.iWhiteProp, kLevelObject.iGreenProp, kLevelObject.iBlueProp, kLevelObject.iPurpleProp, kLevelObject.iOrangeProp };
        int iTotalProp = 0;
        for (int i = 0; i < kPropList.Length; i++)
        {
            if (QualityCount(11 + i) <= 0)
            {
                kPropList[i] = 0;
            }
            iTotalProp += kPropList[i];
        }
        if (iTotalProp <= 0)
        {
            LoggerLib.Error(string.Format("卡池已空 等级{0}", iLevel));
            return;
        }
        int iRandom = kRandom.Next(0, iTotalProp);
        int iQuality = 11;
        for (int i = 0; i < kPropList.Length; i++)
        {
            if (iRandom < kPropList[i])
            {
                iQuality = 11 + i;
                break;
            }
            iRandom -= kPropList[i];
        }

        iRandom = kRandom.Next(0, QualityCount(iQuality));
        foreach (int iConfigID in m_kQualitySkillDict[iQuality])
        {
            if (iRandom < m_kSkillCountDict[iConfigID])
            {
                m_kSkillCountDict[iConfigID]--;
                kObject.m_iConfigID = iConfigID;
                kObject.m_iLogicID = ++m_iLogicID;
                return;
            }
            iRandom -= m_kSkillCountDict[iConfigID];
        }
    }

    /// <summary>
    /// Takes a given card (scripted shops, gifts). It is handed out even when no copy is left.
    /// </summary>
    public void ForceFetchSkillItem(int iConfigID, out FightPoolSkillObject kObject)
    {
        int iCount;
        if (m_kSkillCountDict.TryGetValue(iConfigID, out iCount) && iCount > 0)
        {
            m_kSkillCountDict[iConfigID] = iCount - 1;
        }
        kObject = new FightPoolSkillObject();
        kObject.m_iConfigID = iConfigID;
        kObject.m_iLogicID = ++m_iLogicID;
    }

    /// <summary>
    /// Puts a card back: a card of star n stands for COMPOSE_COUNT^(n-1) copies, so a 2-star
    /// returns 3. Cards that are not in this battlefield's list are dropped.
    /// </summary>
    public void RecycleSkillItem(int iConfigID, int iStarLevel)
    {
        if (!m_kSkillCountDict.ContainsKey(iConfigID))
        {
            return;
        }
        int iCount = 1;
        for (int i = 1; i < iStarLevel; i++)
        {
            iCount *= FightConfig.COMPOSE_COUNT;
        }
        m_kSkillCountDict[iConfigID] += iCount;
    }

    private int QualityCount(int iQuality)
    {
        List<int> kList;
        if (!m_kQualitySkillDict.TryGetValue(iQuality, out kList))
        {
            return 0;
        }
        int iCount = 0;
        foreach (int iConfigID in kList)
        {
            iCount += m_kSkillCountDict[iConfigID];
        }
        return iCount;
    }
}
