/// <summary>
/// 技能表演项
/// </summary>
public class FightRoleSkillActionItem {

    // 表演描述
    public Config_SkillAction_Object m_kObject = null;

    // 不需要吟唱
    public bool m_bIsChant = false;

    // 剩余倒计时
    public int m_iCutDown = 0;

    // 整体持续时机
    public int m_iDuringTick = 0;

    // 生效时机类型
    public SKILL_EFFECT_TRICK_TIME m_kInvalideTime;

    // 本次释放技能逻辑ID
    public long m_iReleaseLogicID = 0;

    // 本次释放技能类型
    public SKILL_RELEASE_TYPE m_kReleaseType;

    /// <summary>
    /// 构造方法
    /// </summary>
    /// <param name="kObject"></param>
    public FightRoleSkillActionItem(Config_SkillAction_Object kObject, int iDuringTick, SKILL_EFFECT_TRICK_TIME kInvalideTime, long iReleaseLogicID, SKILL_RELEASE_TYPE kReleaseType) {

        // 赋值
        m_kObject = kObject;

        // 倒计时为0
        m_iCutDown = 0;

        // 置位需要吟唱
        m_bIsChant = false;

        // 整体持续时机
        m_iDuringTick = iDuringTick;

        // 生效时机类型
        m_kInvalideTime = kInvalideTime;

        // 本次释放技能逻辑ID
        m_iReleaseLogicID = iReleaseLogicID;

        // 本次释放技能类型
        m_kReleaseType = kReleaseType;
    }
}
