/// <summary>
/// 技能效果数值类型. A skill keeps each effect's value in m_kFightEffectInfluenceDict under
/// effectType * 100 + value type, and the stat getters add up all four kinds of one effect type.
/// </summary>
public enum SKILL_EFFECT_VALUE_TYPE
{
    None = 0,
    /// <summary> 绝对值: the configured value as is </summary>
    Absolute = 1,
    /// <summary> 万分比: the configured value, in ten-thousandths </summary>
    PPM = 2,
    /// <summary> 逐次递增万分比: the value plus one step of kEffectValueList[0] for every earlier time the effect took effect </summary>
    InfluenceIntegerPPM = 3,
    /// <summary> 逐次取值万分比: the n-th time the effect takes effect it reads kEffectValueList[n], and the last entry after that </summary>
    InfluenceDecimalPPM = 4,
}
