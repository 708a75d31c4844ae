/*
 * Holds one skill entry: the constructor stores the given IDs, stage, level and star level and
 * fetches the skill's config row once. The properties then read that row, and the sect and way
 * names are looked up in their own config tables on each read.
 */
using Common;
using UnityEngine;

public class FightShopSkillItem
{
    public long m_iLogicID;
    public int m_iConfigID;
    public Config_Skill_Object m_kSkillObject;
    public int m_iStarLevel;
    public int m_iSkillStage;
    public int m_iSkillLevel;
    
    public FightShopSkillItem(long iLogicID, int iConfigID, int iStage, int iLevel, int iStarLevel = 1)
    {
        m_iLogicID = iLogicID;
        m_iConfigID = iConfigID;
        m_iStarLevel = iStarLevel;
        m_iSkillStage = iStage;
        m_iSkillLevel = iLevel;
        m_kSkillObject = Config_Skill.Instance.Get(iConfigID);
        // A missing config row is only logged; construction still completes, leaving
        // m_kSkillObject null.
        if (m_kSkillObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_MartialArts：{0}", iConfigID));
            return;
        }
    }
    
    public string SkillModel => m_kSkillObject.kModel;
    public string SkillSmallModel => m_kSkillObject.kSmallModel;
    public int SkillPrice => m_kSkillObject.iCost;
    /// <summary>
    /// iSell is indexed by star level minus one, so star 1 reads iSell[0] and star 3 reads
    /// iSell[2].
    /// </summary>
    public int SkillSell => m_kSkillObject.iSell[m_iStarLevel - 1];
    public string SkillName => m_kSkillObject.kName;
    public int SkillSect => m_kSkillObject.iSect;
    public string SkillSectName
    {
        get
        {
            // An unknown sect ID logs an error and yields an empty string.
            Config_Sects_Object pkSectConfig = Config_Sects.Instance.Get(SkillSect);
            if (pkSectConfig == null)
            {
                LoggerLib.Error("配置错误 Config_Sects: " + SkillSect.ToString());
                return "";
            }
            return pkSectConfig.kName;
        }
    }
    public int SkillWay => m_kSkillObject.iWay;
    public string SkillWayName
    {
        get
        {
            // Same fallback as the sect name.
            Config_Ways_Object pkWayConfig = Config_Ways.Instance.Get(SkillWay);
            if (pkWayConfig == null)
            {
                LoggerLib.Error("配置错误 Config_Ways: " + SkillWay.ToString());
                return "";
            }
            return pkWayConfig.kName;
        }
    }
    public int SkillQuality => m_kSkillObject.iQuality;
    public int SkillLevel => m_iSkillLevel;
    public int SkillStage => m_iSkillStage;
}
