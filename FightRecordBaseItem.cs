/*
 * Holds one acting unit's battle-report entry: who acted (role, logic and config IDs, skill
 * position), an HP snapshot, per-round totals and text lines for each report category. The Anim_
 * methods tally animation numbers in a FightRecordBaseItem_Anim keyed by a signed grid position.
 * Self variants use the position as given and Enemy variants negate it, so self slot 3 is key 3
 * and enemy slot 3 is key -3. Zero is rejected because -0 equals 0 and would merge the two sides.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;

//动画数据计算
public class FightRecordBaseItem_Anim
{
    /// <summary>
    /// Holds a damage total plus the damage type taken from the first call for that grid key.
    /// </summary>
    public struct DamageValue
    {
        public int iDamegeNum;
        public FIGHT_ATTACK_DAMAGE_TYPE kDamageType;
        public DamageValue(int num, FIGHT_ATTACK_DAMAGE_TYPE ktype)
        {
            iDamegeNum = num;
            kDamageType = ktype;
        }
        /// <summary>
        /// Adds to a copy and returns it. Because the struct is a value type, dict[key] += num
        /// reads, adds and writes the entry back, keeping its damage type.
        /// </summary>
        public static DamageValue operator +(DamageValue value, int num)
        {
            value.iDamegeNum += num;
            return value;
        }
    }
    public Dictionary<int, DamageValue> m_kDamageDict = new Dictionary<int, DamageValue>();

    //iGridPos,HP
    public Dictionary<int, int> m_kEffectRecoverDict = new Dictionary<int, int>();
    //iGridPos,<Type,Num>
    public Dictionary<int, Dictionary<SKILL_EFFECT_TYPE, int>> m_kEffectDict = new Dictionary<int, Dictionary<SKILL_EFFECT_TYPE, int>>();

}

//行动基类 战报数据
public class FightRecordBaseItem
{
    public float m_iSpeed = 9999;

    //不同结算行为，都会产生效果，由于是同一含对象产生的 使用以下一个参数即可
    public long m_iRoleLogicID;
    //RoleID RuneID FateD
    public long m_iLogicId;
    //ConfigID RuneID FateD
    public int m_iConfigId;
    //buff name
    public string m_kFullName;
    //buff的位置
    public FIGHT_SKILL_POS m_kSkillPosType;
    //buffgrid位置
    public int m_kSkillGridPos;
    //此刻最大HP
    public float m_iMaxHP;
    //此刻剩余HP
    public float m_iRemainHP;
    //同倒回合总结算伤害
    public int m_iTotalDamage;
    //同倒回合总结算伤害by ExternalAttack
    public int m_iTotalExternalDamage;

    //同倒回合总结算护盾
    public int m_iTotalBear;
    //同倒回合总结算护盾 from ExternalAttack
    public int m_iTotalExternalBear;

    //同倒回合总结算恢复
    public int m_iTotalRecover;
    //同倒回合总结算 buff效果
    public int m_iTotalEffect;

    public int m_kAnimGridPos;
    //动画数据
    public FightRecordBaseItem_Anim m_kFightRecordBaseItem_Anim = new FightRecordBaseItem_Anim();

    /// <summary>
    /// Creates the entry at 0 with the given type on first use, then adds num. The type is never
    /// replaced, so (2, 10, A) then (2, 5, B) leaves key 2 at 15 with type A.
    /// </summary>
    public void Anim_SelfDamage(int iAnimGridPos, int num,FIGHT_ATTACK_DAMAGE_TYPE kDamageType)
    {
        if (iAnimGridPos == 0)
        {
            //不能为0
            LoggerLib.Error("不能对非技能作用效果");
            return;
        }

        if (!m_kFightRecordBaseItem_Anim.m_kDamageDict.ContainsKey(iAnimGridPos))
        {
            m_kFightRecordBaseItem_Anim.m_kDamageDict.Add(iAnimGridPos, new FightRecordBaseItem_Anim.DamageValue(0, kDamageType));
        }
       
        m_kFightRecordBaseItem_Anim.m_kDamageDict[iAnimGridPos] +=  num;
    }
    /// <summary>
    /// Mirrors Anim_SelfDamage on key -iAnimGridPos, so a negative iAnimGridPos lands on the
    /// positive, self-side key.
    /// </summary>
    public void Anim_EnemyDamage(int iAnimGridPos, int num, FIGHT_ATTACK_DAMAGE_TYPE kDamageType)
    {
        if (iAnimGridPos == 0)
        {
            //不能为0
            LoggerLib.Error("不能对非技能作用效果");
            return;
        }

        if (!m_kFightRecordBaseItem_Anim.m_kDamageDict.ContainsKey(-iAnimGridPos))
        {
            m_kFightRecordBaseItem_Anim.m_kDamageDict.Add(-iAnimGridPos, new FightRecordBaseItem_Anim.DamageValue(0, kDamageType));
        }
      
        m_kFightRecordBaseItem_Anim.m_kDamageDict[-iAnimGridPos] += num;
    }
    /// <summary>
    /// Sums healing per signed grid key starting from 0; two calls with 4 and 6 leave 10.
    /// </summary>
    public void Anim_SelfRecover(int iAnimGridPos, int num)
    {
        if (iAnimGridPos == 0)
        {
            //不能为0
            LoggerLib.Error("不能对非技能作用效果");
            return;
        }

        if (!m_kFightRecordBaseItem_Anim.m_kEffectRecoverDict.ContainsKey(iAnimGridPos))
        {
            m_kFightRecordBaseItem_Anim.m_kEffectRecoverDict.Add(iAnimGridPos, 0);
        }
        m_kFightRecordBaseItem_Anim.m_kEffectRecoverDict[iAnimGridPos] += num;
    }
    public void Anim_EnemyRecover(int iAnimGridPos, int num)
    {
        if (iAnimGridPos == 0)
        {
            //不能为0
            LoggerLib.Error("不能对非技能作用效果");
            return;
        }

        if (!m_kFightRecordBaseItem_Anim.m_kEffectRecoverDict.ContainsKey(-iAnimGridPos))
        {
            m_kFightRecordBaseItem_Anim.m_kEffectRecoverDict.Add(-iAnimGridPos, 0);
        }
        m_kFightRecordBaseItem_Anim.m_kEffectRecoverDict[-iAnimGridPos] += num;
    }
    /// <summary>
    /// Keeps two levels of totals, per signed grid key and then per effect type, each created at 0
    /// on first use, so different types on one slot stay apart.
    /// </summary>
    public void Anim_SelfEffect(int iAnimGridPos, SKILL_EFFECT_TYPE iType, int num)
    {
        if (iAnimGridPos == 0)
        {
            //不能为0
            LoggerLib.Error("不能对非技能作用效果");
            return;
        }

        if (!m_kFightRecordBaseItem_Anim.m_kEffectDict.ContainsKey(iAnimGridPos))
        {
            m_kFightRecordBaseItem_Anim.m_kEffectDict.Add(iAnimGridPos, new Dictionary<SKILL_EFFECT_TYPE, int>());
        }
        if (!m_kFightRecordBaseItem_Anim.m_kEffectDict[iAnimGridPos].ContainsKey(iType))
        {
            m_kFightRecordBaseItem_Anim.m_kEffectDict[iAnimGridPos].Add(iType, 0);
        }

        m_kFightRecordBaseItem_Anim.m_kEffectDict[iAnimGridPos][iType] += num;

    }
    public void Anim_EnemyEffect(int iAnimGridPos, SKILL_EFFECT_TYPE iType, int num)
    {
        if (iAnimGridPos == 0)
        {
            //不能为0
            LoggerLib.Error("不能对非技能作用效果");
            return;
        }
        if (!m_kFightRecordBaseItem_Anim.m_kEffectDict.ContainsKey(-iAnimGridPos))
        {
            m_kFightRecordBaseItem_Anim.m_kEffectDict.Add(-iAnimGridPos, new Dictionary<SKILL_EFFECT_TYPE, int>());
        }
        if (!m_kFightRecordBaseItem_Anim.m_kEffectDict[-iAnimGridPos].ContainsKey(iType))
        {
            m_kFightRecordBaseItem_Anim.m_kEffectDict[-iAnimGridPos].Add(iType, 0);
        }

        m_kFightRecordBaseItem_Anim.m_kEffectDict[-iAnimGridPos][iType] += num;
    }
    /// <summary>
    /// True when the damage, recovery or effect total is non-zero, including negative totals.
    /// Shield (Bear) and external totals alone do not count.
    /// </summary>
    public bool IsAction
    {
        get
        {
            if (m_iTotalDamage != 0 || m_iTotalRecover != 0 || m_iTotalEffect != 0)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Appends the same round heading, built from iTick through UILib.NumberToChinese, to all five
    /// record lists, so each category list and the total list open the round identically.
    /// </summary>
    public void AddTitleDescription(int iTick)
    {
        this.m_kTotal_RecordList.Add("第" + UILib.NumberToChinese(iTick) + "回合：");
        this.m_kDamage_RecordList.Add("第" + UILib.NumberToChinese(iTick) + "回合：");
        this.m_kBear_RecordList.Add("第" + UILib.NumberToChinese(iTick) + "回合：");
        this.m_kRecover_RecordList.Add("第" + UILib.NumberToChinese(iTick) + "回合：");
        this.m_kEffect_RecordList.Add("第" + UILib.NumberToChinese(iTick) + "回合：");
    }

    public List<string> m_kDamage_RecordList = new List<string>();
    public List<string> m_kBear_RecordList = new List<string>();
    public List<string> m_kRecover_RecordList = new List<string>();
    public List<string> m_kEffect_RecordList = new List<string>();

    public List<string> m_kTotal_RecordList = new List<string>();
}
