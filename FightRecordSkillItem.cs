/*
 * A snapshot of one skill on a role's board for the fight record. The constructor copies its
 * position, IDs, star level, stage, level, HP and speed, and builds a coloured display name. The
 * other methods map quality, star level and area to display strings, load the small icon, and
 * append a skill title line to the inherited record lists.
 */
using Protocol;
using UnityEngine;

public class FightRecordSkillItem : FightRecordBaseItem
{
    public int m_iStarLevel;

    public Config_Skill_Object m_kObject;

    public int m_kSkillStage;

    public int m_kSkillLevel;

    public FightRecordSkillItem(FightRoleItem kFightRoleItem, FightRoleSkillPoint kRoleSkillPoint)
    {
        this.m_iRoleLogicID = kFightRoleItem.m_iLogicID;
        this.m_kSkillGridPos = kRoleSkillPoint.m_kSkillGridPos;
        this.m_kAnimGridPos = kRoleSkillPoint.m_kSkillGridPos + 1;
        this.m_kSkillPosType = kRoleSkillPoint.m_kSkillPos;
        this.m_iLogicId = kRoleSkillPoint.m_kSkillItem.m_iLogicID;
        this.m_iConfigId = kRoleSkillPoint.m_kSkillItem.m_iConfigID;
        this.m_iStarLevel = kRoleSkillPoint.m_kSkillItem.m_iStarLevel;
        this.m_kObject = kRoleSkillPoint.m_kSkillItem.m_kSkillObject;
        this.m_kSkillStage = kRoleSkillPoint.m_kSkillItem.SkillStage;
        this.m_kSkillLevel = kRoleSkillPoint.m_kSkillItem.SkillLevel;
        string tStrColor = GetStrColorByQuality(kRoleSkillPoint.m_kSkillItem.SkillQuality);
        string tStrStarLevel = GetAppendStarLevelStr(kRoleSkillPoint.m_kSkillItem.m_iStarLevel);
        string tAreaPos = GetAppendAreaPosStr(kRoleSkillPoint.m_kSkillPos);
        // For example, quality 13, star level 2 and DanTian give "<color=#1F75F6>" + name +
        // "Ⅱ</color>(丹田)". A star level outside 1 to 3 leaves no suffix, and any other area leaves
        // the brackets empty as "()".
        this.m_kFullName = "<color=#" + tStrColor + ">" + kRoleSkillPoint.m_kSkillItem.SkillName + tStrStarLevel + "</color>(" + tAreaPos + ")";
        // The record's max HP is the skill's current HP at snapshot time, and remaining HP starts
        // equal to it.
        this.m_iMaxHP = kRoleSkillPoint.m_kSkillItem.m_iCurrentHP;
        this.m_iRemainHP = this.m_iMaxHP;
        this.m_iSpeed = kRoleSkillPoint.m_kSkillItem.ReleaseSpeed;
    }

    public Sprite GetSmallIcon()
    {
        // The sprite name joins the config's small model name with "_Level" and the star level,
        // for example model + "_Level2".
        return UIManager.Instance.GetImageSprite(this.m_kObject.kSmallModel + "_Level" + this.m_iStarLevel.ToString(), "DynUI_Utility");
    }

    public string GetStrColorByQuality(int iQuality)
    {
        string result;
        // Quality values 11 to 15 each map to a hex colour for the rich-text tag; any other value
        // falls back to the default.
        switch (iQuality)
        {
            case 11:
                result = "FFFFFF";
                break;
            case 12:
                result = "029C18";
                break;
            case 13:
                result = "1F75F6";
                break;
            case 14:
                result = "C926E6";
                break;
            case 15:
                result = "FFB400";
                break;
            default:
                result = "FEFFFF";
                break;
        }
        return result;
    }

    public string GetAppendStarLevelStr(int iStarLevel)
    {
        string result = "";
        switch (iStarLevel)
        {
            case 1:
                result = "Ⅰ";
                break;
            case 2:
                result = "Ⅱ";
                break;
            case 3:
                result = "Ⅲ";
                break;
        }
        return result;
    }

    public string GetAppendAreaPosStr(FIGHT_SKILL_POS kAresPos)
    {
        string result = "";
        switch (kAresPos)
        {
            case FIGHT_SKILL_POS.DanTian:
                result = "丹田";
                break;
            case FIGHT_SKILL_POS.XiaoZhouTian:
                result = "小周天";
                break;
            case FIGHT_SKILL_POS.DaZhouTian:
                result = "大周天";
                break;
        }
        return result;
    }

    public void Append_Skill_TitleDes(SKILL_RELEASE_TYPE kReleaseType, int iNumber, bool bDamage, bool bEffect)
    {
        string szReleaseType = "";

        switch (kReleaseType)
		{
			case SKILL_RELEASE_TYPE.Active:
                szReleaseType = "主动";
                break;
            case SKILL_RELEASE_TYPE.Passive:
                szReleaseType = "被动";
                break;
            case SKILL_RELEASE_TYPE.Pursuit:
                szReleaseType = "追击";
                break;
        }

        string szTitleDes;
        // A positive iNumber builds a line with the release type and that number converted by
        // UILib.NumberToChinese. Zero builds a line with the release type only, and a negative
        // value a fixed line without it.
        if (iNumber > 0)
            szTitleDes = "　准备" + szReleaseType + "技能　" + UILib.NumberToChinese(iNumber) + "回合：";
        else if (iNumber == 0)
            szTitleDes = "　发动" + szReleaseType + "技能：";
        else
            szTitleDes = "　没有找到有效的目标。";

        // The title always goes to the total list, and also to the damage and effect lists when
        // their flags are set.
        this.m_kTotal_RecordList.Add(szTitleDes);

        if(bDamage)
        {
            this.m_kDamage_RecordList.Add(szTitleDes);
        }

        if (bEffect)
        {
            this.m_kEffect_RecordList.Add(szTitleDes);
        }
    }
}
