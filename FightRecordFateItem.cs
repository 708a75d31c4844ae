/*
 * Builds a report entry for a fate from its owning role and fate config. Role and config IDs are
 * always set, while the skill position, logic ID, config object, coloured display name and level
 * are filled only when Config_Fates has the ID.
 */
using Common;

public class FightRecordFateItem : FightRecordBaseItem
{
    //表现数据
    public int m_iFateLevel;
    public Config_Fates_Object m_kObject;

    public FightRecordFateItem(FightRoleItem kFightRoleItem, long iLogicID, int iFateConfigID)
    {
        m_iRoleLogicID = kFightRoleItem.m_iLogicID;
        m_iConfigId = iFateConfigID;
        Config_Fates_Object kFateObject = Config_Fates.Instance.Get(iFateConfigID);

        if (kFateObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_Fates:{0}", iFateConfigID));
            return;
        }
        m_kSkillPosType = FIGHT_SKILL_POS.None;
        m_iLogicId = iLogicID;
        m_kObject = kFateObject;




        //个人战报显示需要
        m_kFullName = "<color=#FFFFFF>" + kFateObject.kName + "</color>";
        m_iFateLevel = kFateObject.iLevel;
    }
}
