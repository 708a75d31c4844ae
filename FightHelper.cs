/*
 * Combat logic for two FightRoleItem sides. It picks which slotted skills are targets, computes
 * and applies damage between FightRoleSkillItem objects, and sends configured append actions and
 * effects to chosen targets. A skill point counts as live when it is non-null, off the Bench, and
 * holds an item whose m_iCurrentHP is above zero. The selectors filter on this rule, then drop
 * random entries down to a configured maximum. The Append...SelectedSkillList methods resolve camp
 * and zone, call one selector and hand its list to the matching Execute method, while
 * ExcuteExitFight settles rewards when a role leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;

/// <summary>
/// Every member is static and the class keeps no fields, so results depend only on the arguments,
/// the config tables read through Instance, and the values drawn from the System.Random passed in.
/// </summary>
public class FightHelper
{  
    #region Constants
    ///<summary>
    /// 技能威力基础常量
    ///</summary>
    public const int ATTACKPARA1 = 22;    
    #endregion

    #region 技能相关函数

    /// <summary>
    /// 计算有效搜索技能列表
    /// </summary>
    ///<param name="kAttackRoleItem">攻方</param>
    ///<param name="kDefenseRoleItem">守方</param>
    ///<param name="kRoleAgainstSkillItemList">生效技能</param>
	public static void CalculationLiveSkillList(FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem, List<FightAgainstSkillItem> kRoleAgainstSkillItemList)
	{
        // Appends to the caller's list without clearing it, so repeated calls accumulate entries;
        // each live skill point gets one FightAgainstSkillItem pairing it with both the attacking
        // and defending role.
        foreach (var kRoleSkillPoint in kAttackRoleItem.m_kRoleSkillPointList)
        {
            if(kRoleSkillPoint == null) continue;
            if(kRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;
            if(kRoleSkillPoint.m_kSkillItem == null) continue;
            if(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            // One pairing object is created per live point, so a role with three live skills adds
            // three entries, whatever their zones.
            FightAgainstSkillItem kAgainstSKillItem = new FightAgainstSkillItem(kAttackRoleItem, kDefenseRoleItem, kRoleSkillPoint);
            kRoleAgainstSkillItemList.Add(kAgainstSKillItem);
        }
	}
    /// <summary>
    /// 获取随机有效区域（对战区）
    /// </summary>
    ///<param name="kRoleItem">角色</param>

	public static List<FIGHT_SKILL_POS> GetSkillRandomValidArea(FightRoleItem kRoleItem,System.Random kRandom,int iCount)
	{
        // Collects the distinct live zones of the role, in the order they first appear in
        // m_kRoleSkillPointList.
        List<FIGHT_SKILL_POS> kFightSkillPosList = new List<FIGHT_SKILL_POS>();
        foreach (var kRoleSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            if(kRoleSkillPoint == null) continue;
            if(kRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;
            if(kRoleSkillPoint.m_kSkillItem == null) continue;
            if(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            // Several points can share a zone; this check keeps each zone in the list once, so the
            // shuffle below weights zones equally rather than by skill count.
            if(kFightSkillPosList.Contains(kRoleSkillPoint.m_kSkillPos)) continue;
            kFightSkillPosList.Add(kRoleSkillPoint.m_kSkillPos);
        }
        List<FIGHT_SKILL_POS> kOrderFightSkillPosList = new List<FIGHT_SKILL_POS>();
        foreach(FIGHT_SKILL_POS kPos in kFightSkillPosList)
        {
            // Inserting each zone at a random index from 0 to the current count builds a random
            // order. With zones A, B, C, A goes in alone, B lands before or after it, and C can
            // land in any of three gaps. The index is drawn once per distinct zone.
            int iNext = kRandom.Next(0, kOrderFightSkillPosList.Count+1);
            kOrderFightSkillPosList.Insert(iNext,kPos);
        }
        // Drops entries from the front until at most iCount zones remain. With fewer live zones
        // than iCount, the whole shuffled list is returned; a role with no live zone gives an
        // empty list.
        while(kOrderFightSkillPosList.Count > iCount)
        {
            kOrderFightSkillPosList.RemoveAt(0);
        }
        return kOrderFightSkillPosList;
	}
    /// <summary>
    /// 获取有效技能列表（全)
    /// </summary>
    ///<param name="kRoleItem">角色</param>
    ///<param name="iTargetMaxCount">对象数量</param>
    ///<param name="kRandom">随机种子</param>
    ///<param name="kRoleSkillItemList">技能</param>
	public static void GetTotalZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        // The out list is always newly created, so callers get an empty list rather than null when
        // the role has no live skills.
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        // 添加有效技能
        foreach (var kRoleSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            if(kRoleSkillPoint == null) continue;
            if(kRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;
            if(kRoleSkillPoint.m_kSkillItem == null) continue;
            if(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            // Every live skill in every non-Bench zone is collected before trimming, so the trim
            // below chooses evenly among all of them.
            kRoleSkillItemList.Add(kRoleSkillPoint.m_kSkillItem);
		}
		// Removes random entries one at a time until the count fits; with iTargetMaxCount of 0 or
		// less every entry is removed. For example, five live skills and a maximum of 2 take three
		// draws from kRandom, over counts 5, 4 and 3.
		while (kRoleSkillItemList.Count > iTargetMaxCount)
		{
			int iIndex = kRandom.Next(0, kRoleSkillItemList.Count);
			kRoleSkillItemList.RemoveAt(iIndex);
		}
    }
    /// <summary>
    /// 获取有效技能列表 (随机两区)
    /// </summary>
    ///<param name="kRoleItem">角色</param>
    ///<param name="iTargetMaxCount">对象数量</param>
    ///<param name="kRandom">随机种子</param>
    ///<param name="kRoleSkillItemList">技能</param>
	public static void GetRandomTwoZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        // Picks up to two distinct live zones at random; the loop below has no Bench check because
        // GetSkillRandomValidArea never returns Bench.
        List<FIGHT_SKILL_POS> kRandomSkillPosList = GetSkillRandomValidArea(kRoleItem, kRandom, 2);
        // 添加有效技能
        foreach (var kRoleSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            if(kRoleSkillPoint == null) continue;
            // Every live skill inside either chosen zone is taken, so a zone with many skills
            // contributes more candidates to the trim than a zone with one.
            if(!kRandomSkillPosList.Contains(kRoleSkillPoint.m_kSkillPos)) continue;
            if(kRoleSkillPoint.m_kSkillItem == null) continue;
            if(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kRoleSkillPoint.m_kSkillItem);
		}
		// The trim draws from kRandom after the zone shuffle has drawn its values, so the same
		// seed gives the same zones and the same survivors.
		while (kRoleSkillItemList.Count > iTargetMaxCount)
		{
			int iIndex = kRandom.Next(0, kRoleSkillItemList.Count);
			kRoleSkillItemList.RemoveAt(iIndex);
		}
    }
    /// <summary>
    /// 获取有效技能列表 (随机一区)
    /// </summary>
    ///<param name="kRoleItem">角色</param>
    ///<param name="iTargetMaxCount">对象数量</param>
    ///<param name="kRandom">随机种子</param>
    ///<param name="kRoleSkillItemList">技能</param>
	public static void GetRandomOneZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        // Same as the two-zone selector, but with a single random live zone; if the role has no
        // live zone, the list stays empty.
        List<FIGHT_SKILL_POS> kRandomSkillPosList = GetSkillRandomValidArea(kRoleItem, kRandom, 1);
        // 添加有效技能
        foreach (var kRoleSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            if(kRoleSkillPoint == null) continue;
            // The zone list holds at most one entry here, so only skills in that one zone can
            // pass.
            if(!kRandomSkillPosList.Contains(kRoleSkillPoint.m_kSkillPos)) continue;
            if(kRoleSkillPoint.m_kSkillItem == null) continue;
            if(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kRoleSkillPoint.m_kSkillItem);
		}
		while (kRoleSkillItemList.Count > iTargetMaxCount)
		{
			int iIndex = kRandom.Next(0, kRoleSkillItemList.Count);
			kRoleSkillItemList.RemoveAt(iIndex);
		}
    }
    /// <summary>
    /// 获取有效技能列表（目标）
    /// </summary>
    ///<param name="kRoleItem">角色</param>
    ///<param name="iTargetMaxCount">对象数量</param>
    ///<param name="kRandom">随机种子</param>
    ///<param name="kTagetPos">目标对战区</param>
    ///<param name="kRoleSkillItemList">技能</param>
	public static void GetTargetObjectZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, FIGHT_SKILL_POS kTagetPos, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        // 添加有效技能
        foreach (var kRoleSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            if(kRoleSkillPoint == null) continue;
            // Only points sitting exactly in kTagetPos pass; a zone with no live skill yields an
            // empty list.
            if(kRoleSkillPoint.m_kSkillPos != kTagetPos) continue;
            if(kRoleSkillPoint.m_kSkillItem == null) continue;
            if(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            // The skill's own m_iCurrentHP decides liveness here too, so a dead skill in the
            // target zone is never returned.
            kRoleSkillItemList.Add(kRoleSkillPoint.m_kSkillItem);
		}
		while (kRoleSkillItemList.Count > iTargetMaxCount)
		{
			int iIndex = kRandom.Next(0, kRoleSkillItemList.Count);
			kRoleSkillItemList.RemoveAt(iIndex);
		}
    }
    /// <summary>
    /// 获取指定对战区相邻对战区的有效技能列表（目标）
    /// </summary>
    ///<param name="kRoleItem">角色</param>
    ///<param name="iTargetMaxCount">对象数量</param>
    ///<param name="kRandom">随机种子</param>
    ///<param name="kTagetPos">目标对战区</param>
    ///<param name="kRoleSkillItemList">技能</param>
	public static void GetTargetObjectNearestZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, FIGHT_SKILL_POS kTagetPos, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        List<FIGHT_SKILL_POS> kTagetPosList = new List<FIGHT_SKILL_POS>();
        // Builds the pair of zones next to kTagetPos. XiaoZhouTian maps to DanTian and DaZhouTian,
        // while each end zone fills both slots with XiaoZhouTian, so only that one neighbour
        // matches. The target zone itself is not included. kTagetPos must be one of these three
        // zones: otherwise the list stays empty and the index access below throws
        // ArgumentOutOfRangeException.
        switch(kTagetPos)
        {
            case FIGHT_SKILL_POS.DanTian:
                kTagetPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                kTagetPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
            break;
            case FIGHT_SKILL_POS.XiaoZhouTian:
                kTagetPosList.Add(FIGHT_SKILL_POS.DanTian);
                kTagetPosList.Add(FIGHT_SKILL_POS.DaZhouTian);
            break;
            case FIGHT_SKILL_POS.DaZhouTian:
                kTagetPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                kTagetPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
            break;
        }
        // The out list is assigned only after the switch, so the zone list is built before any
        // skill is examined.
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        // 添加有效技能
        foreach (var kRoleSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            if(kRoleSkillPoint == null) continue;
            // The zone test comes before the null and HP checks; points outside the neighbour
            // zones are skipped without further checks.
            if(kRoleSkillPoint.m_kSkillPos == kTagetPosList[0] || kRoleSkillPoint.m_kSkillPos == kTagetPosList[1])
            {
                if(kRoleSkillPoint.m_kSkillItem == null) continue;
                if(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
                kRoleSkillItemList.Add(kRoleSkillPoint.m_kSkillItem);
            }
		}
		// With iTargetMaxCount covering every match, no value is drawn from kRandom in this loop.
		while (kRoleSkillItemList.Count > iTargetMaxCount)
		{
			int iIndex = kRandom.Next(0, kRoleSkillItemList.Count);
			kRoleSkillItemList.RemoveAt(iIndex);
		}
    }
    /// <summary>
    /// 获取指定对战区及相邻相邻对战区的有效技能列表（目标）
    /// </summary>
    ///<param name="kRoleItem">角色</param>
    ///<param name="iTargetMaxCount">对象数量</param>
    ///<param name="kRandom">随机种子</param>
    ///<param name="kTagetPos">目标对战区</param>
    ///<param name="kRoleSkillItemList">技能</param>
	public static void GetTargetObjectAndNearestZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, FIGHT_SKILL_POS kTagetPos, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        List<FIGHT_SKILL_POS> kTagetPosList = new List<FIGHT_SKILL_POS>();
        // Three-slot list of the target zone plus its neighbours. DanTian gives XiaoZhouTian and
        // DanTian, XiaoZhouTian gives all three zones, and DaZhouTian gives DaZhouTian and
        // XiaoZhouTian; repeated slots only repeat a comparison. Any other kTagetPos leaves the
        // list empty, and the index access below throws.
        switch(kTagetPos)
        {
            case FIGHT_SKILL_POS.DanTian:
                kTagetPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                kTagetPosList.Add(FIGHT_SKILL_POS.DanTian);
                kTagetPosList.Add(FIGHT_SKILL_POS.DanTian);
            break;
            case FIGHT_SKILL_POS.XiaoZhouTian:
                kTagetPosList.Add(FIGHT_SKILL_POS.DanTian);
                kTagetPosList.Add(FIGHT_SKILL_POS.DaZhouTian);
                kTagetPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
            break;
            case FIGHT_SKILL_POS.DaZhouTian:
                kTagetPosList.Add(FIGHT_SKILL_POS.DaZhouTian);
                kTagetPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                kTagetPosList.Add(FIGHT_SKILL_POS.DaZhouTian);
            break;
        }
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        // 添加有效技能
        foreach (var kRoleSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            if(kRoleSkillPoint == null) continue;
            // Three comparisons against the slots built above; a skill matching more than one slot
            // is still added once, because the condition is a single test per point.
            if(kRoleSkillPoint.m_kSkillPos == kTagetPosList[0] || kRoleSkillPoint.m_kSkillPos == kTagetPosList[1] || kRoleSkillPoint.m_kSkillPos == kTagetPosList[2])
            {
                if(kRoleSkillPoint.m_kSkillItem == null) continue;
                if(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
                kRoleSkillItemList.Add(kRoleSkillPoint.m_kSkillItem);
            }
		}
		while (kRoleSkillItemList.Count > iTargetMaxCount)
		{
			int iIndex = kRandom.Next(0, kRoleSkillItemList.Count);
			kRoleSkillItemList.RemoveAt(iIndex);
		}
    }
    /// <summary>
    /// 获取指定对战区及随机相邻对战区的有效技能列表（目标）
    /// </summary>
    ///<param name="kRoleItem">角色</param>
    ///<param name="iTargetMaxCount">对象数量</param>
    ///<param name="kRandom">随机种子</param>
    ///<param name="kTagetPos">目标对战区</param>
    ///<param name="kRoleSkillItemList">技能</param>
	public static void GetTargetObjectAndRandomZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, FIGHT_SKILL_POS kTagetPos, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        // 随机相邻对战区
        int iNext = kRandom.Next(0, 2);
        List<FIGHT_SKILL_POS> kTagetPosList = new List<FIGHT_SKILL_POS>();
        // The first slot is the target zone. The second is a neighbour when iNext is 1; otherwise
        // it is DanTian for XiaoZhouTian, or the zone itself for the end zones. For example,
        // DaZhouTian with iNext 0 gives DaZhouTian twice, so only that zone is searched.
        switch(kTagetPos)
        {
            case FIGHT_SKILL_POS.DanTian:
                kTagetPosList.Add(FIGHT_SKILL_POS.DanTian);
                kTagetPosList.Add(iNext>=1?FIGHT_SKILL_POS.XiaoZhouTian:FIGHT_SKILL_POS.DanTian);
            break;
            case FIGHT_SKILL_POS.XiaoZhouTian:
                kTagetPosList.Add(FIGHT_SKILL_POS.XiaoZhouTian);
                kTagetPosList.Add(iNext>=1?FIGHT_SKILL_POS.DaZhouTian:FIGHT_SKILL_POS.DanTian);
            break;
            case FIGHT_SKILL_POS.DaZhouTian:
                kTagetPosList.Add(FIGHT_SKILL_POS.DaZhouTian);
                kTagetPosList.Add(iNext>=1?FIGHT_SKILL_POS.XiaoZhouTian:FIGHT_SKILL_POS.DaZhouTian);
            break;
        }
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        // 添加有效技能
        foreach (var kRoleSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            if(kRoleSkillPoint == null) continue;
            // Same two-slot test as in the nearest-zone selector; here slot 0 is always the target
            // zone itself.
            if(kRoleSkillPoint.m_kSkillPos == kTagetPosList[0] || kRoleSkillPoint.m_kSkillPos == kTagetPosList[1])
            {
                if(kRoleSkillPoint.m_kSkillItem == null) continue;
                if(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
                kRoleSkillItemList.Add(kRoleSkillPoint.m_kSkillItem);
            }
		}
		while (kRoleSkillItemList.Count > iTargetMaxCount)
		{
			// iNext is reused as the removal index; its earlier 0-or-1 value is not needed once
			// the zone list is built.
			iNext = kRandom.Next(0, kRoleSkillItemList.Count);
			kRoleSkillItemList.RemoveAt(iNext);
		}
    }
    /// <summary>
    /// 获取指定对战区的有效技能列表（目标）
    /// </summary>
    ///<param name="kRoleItem">角色</param>
    ///<param name="iTargetMaxCount">对象数量</param>
    ///<param name="kRandom">随机种子</param>
    ///<param name="kTagetPos">目标对战区</param>
    ///<param name="kRoleSkillItemList">技能</param>
	public static void GetTargetZoneRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, FIGHT_SKILL_POS kTagetPos, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        // 添加有效技能
        foreach (var kRoleSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            if(kRoleSkillPoint == null) continue;
            // Same filter as GetTargetObjectZoneRoleSkillItem. The fixed-zone target types pass
            // DaZhouTian, XiaoZhouTian or DanTian directly instead of a zone read from a skill
            // point.
            if(kRoleSkillPoint.m_kSkillPos != kTagetPos) continue;
            if(kRoleSkillPoint.m_kSkillItem == null) continue;
            if(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kRoleSkillPoint.m_kSkillItem);
		}
		while (kRoleSkillItemList.Count > iTargetMaxCount)
		{
			int iIndex = kRandom.Next(0, kRoleSkillItemList.Count);
			kRoleSkillItemList.RemoveAt(iIndex);
		}
    }
    /// <summary>
    /// 获取指定势属性的有效技能列表（目标）
    /// </summary>
    ///<param name="kRoleItem">角色</param>
    ///<param name="iTargetMaxCount">对象数量</param>
    ///<param name="kRandom">随机种子</param>
    ///<param name="kTagetWay">目标势</param>
    ///<param name="kRoleSkillItemList">技能</param>
	public static void GetTargetWayRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, SKILL_WAY kTagetWay, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        // 添加有效技能
        foreach (var kRoleSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            if(kRoleSkillPoint == null) continue;
            // Unlike the zone selectors, this searches every non-Bench zone and filters on the
            // skill item's way.
            if(kRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;
            if(kRoleSkillPoint.m_kSkillItem == null) continue;
            // SkillWay is compared as an int against the cast SKILL_WAY value, so the stored
            // number must match the enum's numbering.
            if(kRoleSkillPoint.m_kSkillItem.SkillWay != (int)kTagetWay) continue;
            if(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kRoleSkillPoint.m_kSkillItem);
		}
		while (kRoleSkillItemList.Count > iTargetMaxCount)
		{
			int iIndex = kRandom.Next(0, kRoleSkillItemList.Count);
			kRoleSkillItemList.RemoveAt(iIndex);
		}
    }
    /// <summary>
    /// 获取指定派属性的有效技能列表（目标）
    /// </summary>
    ///<param name="kRoleItem">角色</param>
    ///<param name="iTargetMaxCount">对象数量</param>
    ///<param name="kRandom">随机种子</param>
    ///<param name="kTargetSect">目标派</param>
    ///<param name="kRoleSkillItemList">技能</param>
	public static void GetTargetSectRoleSkillItem(FightRoleItem kRoleItem, int iTargetMaxCount, System.Random kRandom, SKILL_SECT kTargetSect, out List<FightRoleSkillItem> kRoleSkillItemList)
    {
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        kRoleSkillItemList = new List<FightRoleSkillItem>();
        // 添加有效技能
        foreach (var kRoleSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            if(kRoleSkillPoint == null) continue;
            if(kRoleSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;
            if(kRoleSkillPoint.m_kSkillItem == null) continue;
            // SkillSect is compared as an int against the cast SKILL_SECT value; the Bench and HP
            // rules match the other selectors.
            if(kRoleSkillPoint.m_kSkillItem.SkillSect != (int)kTargetSect) continue;
            if(kRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0) continue;
            kRoleSkillItemList.Add(kRoleSkillPoint.m_kSkillItem);
		}
		while (kRoleSkillItemList.Count > iTargetMaxCount)
		{
			int iIndex = kRandom.Next(0, kRoleSkillItemList.Count);
			kRoleSkillItemList.RemoveAt(iIndex);
		}
    }
    /// <summary>
    /// 技能攻击
    /// </summary>
    ///<param name="kAttackRoleSkillItem">角色</param>
    ///<param name="kDefenseRoleSkillItem">角色</param>
    ///<param name="iCurrentTick">当前tick</param>
    ///<param name="kRandom">随机种子</param>
    ///<param name="DamagePer">伤害乘数</param>
	public static int ExecuteGeneralExternalAttack(FightRoleSkillItem kAttackRoleSkillItem,FightRoleSkillItem kDefenseRoleSkillItem,int iCurrentTick, System.Random kRandom, float DamagePer=1)
	{
		double iAttackValue = kAttackRoleSkillItem.ExternalAttack;
		// A zero external attack ends the call with -1 before any HP change, strike-back or
		// reflection.
		if (iAttackValue == 0) return -1;
		double iDefenceValue = kDefenseRoleSkillItem.ExternalDefense;
        // 技能威力基础常量 * (100+攻方攻/防)/(100+守方攻/防)*Sqrt(对应攻方法值/4)
        double fBaseDamage = ATTACKPARA1 * (100 + iAttackValue) / (100 + iDefenceValue) * Math.Pow(kAttackRoleSkillItem.m_iCurrentHP / 4.0f, 0.5);

        // Each PPM factor is 10000 plus the attacker's bonus minus the defender's reduction,
        // clamped to 1000..60000, giving a multiplier from 0.1 to 6.0. For example, a bonus of
        // 3000 against a reduction of 1000 gives 12000, a 1.2x factor; a reduction of 15000
        // against a bonus of 0 gives -5000, raised to 1000.
        int iExternalDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.ExternalDamagePPM - kDefenseRoleSkillItem.ExternalDamageReductionPPM);
        iExternalDamagePPM = Math.Min(60000, iExternalDamagePPM);
        // The general factor stacks with the external one and is clamped on its own, so each
        // factor keeps its own 0.1..6.0 range.
        int iGeneralDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.GeneralDamagePPM - kDefenseRoleSkillItem.GeneralDamageReductionPPM);
        iGeneralDamagePPM = Math.Min(60000, iGeneralDamagePPM);
        int iDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.DamagePPM - kDefenseRoleSkillItem.DamageReductionPPM);
        iDamagePPM = Math.Min(60000, iDamagePPM);
		// Product of the three factors, 1.0 when all three are 10000. For attack 100, defence 100
		// and m_iCurrentHP 400, the base is 22 * 200 / 200 * sqrt(100) = 220.
		double fCostPer = iExternalDamagePPM/10000.0 * iGeneralDamagePPM/10000.0 * iDamagePPM/10000.0;

        // Keeps the larger of the scaled base and 10% of attack as a floor, then multiplies by a
        // random 0.90..1.09 and by DamagePer. For example, base 220 with fCostPer 1.2 gives 264;
        // with roll 100 and DamagePer 1 the result is 264. Convert.ToInt32 rounds to the nearest
        // integer, halves to even.
        int iResult = Convert.ToInt32(Math.Max(fBaseDamage*fCostPer, iAttackValue*0.1) * (kRandom.Next(90, 110) / 100.0f)* DamagePer);
		// The defender takes the hit first; strike-back is checked only afterwards, so it reads
		// the defender's values as they stand after SkillActionCostHP.
		kDefenseRoleSkillItem.SkillActionCostHP(iResult, FIGHT_ATTACK_DAMAGE_TYPE.GeneralExternalDamage,kAttackRoleSkillItem, iCurrentTick, kRandom);
		// Strike-back is checked on every general hit, before reflection, so the attacker can lose
		// HP twice from one call.
		CheckExecuteSkillAttackStrikeBack(kAttackRoleSkillItem, kDefenseRoleSkillItem, kRandom);
		// 反弹伤害
        if (kDefenseRoleSkillItem.InjuryBackPPM > 0)
		{
            // InjuryBackPPM is in units of 1/10000 of the damage dealt. A value of 2000 reflects
            // 20%, so a 264 hit returns 53 (52.8 rounded), applied as SkillExternalDamage.
            int iSkillCost = Convert.ToInt32(iResult*kDefenseRoleSkillItem.InjuryBackPPM*0.0001);
			kAttackRoleSkillItem.SkillEffectCostHP(iSkillCost, FIGHT_ATTACK_DAMAGE_TYPE.SkillExternalDamage, kDefenseRoleSkillItem);
		}
		return iResult;
	}
    /// <summary>
    /// 技能攻击
    /// </summary>
    ///<param name="kAttackRoleSkillItem">角色</param>
    ///<param name="kDefenseRoleSkillItem">角色</param>
    ///<param name="iCurrentTick">当前tick</param>
    ///<param name="kRandom">随机种子</param>
    ///<param name="DamagePer">伤害乘数</param>
	public static int ExecuteGeneralInternalAttack(FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, int iCurrentTick, System.Random kRandom, float DamagePer = 1)
	{
		double iAttackValue = kAttackRoleSkillItem.InternalAttack;
		// Same flow as the external general attack, but reading internal attack, defence and
		// damage PPM; a zero internal attack returns -1 before anything is applied.
		if (iAttackValue == 0) return -1;
		double iDefenceValue = kDefenseRoleSkillItem.InternalDefense;
        // 技能威力基础常量 * (100+攻方攻/防)/(100+守方攻/防)*Sqrt(对应攻方法值/4)
        double fBaseDamage = ATTACKPARA1 * (100 + iAttackValue) / (100 + iDefenceValue) * Math.Pow(kAttackRoleSkillItem.m_iCurrentHP / 4.0f, 0.5);
        // The internal factor replaces the external one; the general and overall factors below are
        // the same as in the external version.
        int iInternalDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.InternalDamagePPM - kDefenseRoleSkillItem.InternalDamageReductionPPM);
        iInternalDamagePPM = Math.Min(60000, iInternalDamagePPM);
        int iGeneralDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.GeneralDamagePPM - kDefenseRoleSkillItem.GeneralDamageReductionPPM);
        iGeneralDamagePPM = Math.Min(60000, iGeneralDamagePPM);
        int iDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.DamagePPM - kDefenseRoleSkillItem.DamageReductionPPM);
        iDamagePPM = Math.Min(60000, iDamagePPM);
		double fCostPer = iInternalDamagePPM/10000.0 * iGeneralDamagePPM/10000.0 * iDamagePPM/10000.0;

        // The same 10% attack floor, random roll and DamagePer multiplier are applied here.
        int iResult = Convert.ToInt32(Math.Max(fBaseDamage*fCostPer, iAttackValue*0.1) * (kRandom.Next(90, 110) / 100.0f)* DamagePer);
		kDefenseRoleSkillItem.SkillActionCostHP(iResult, FIGHT_ATTACK_DAMAGE_TYPE.GeneralInternalDamage, kAttackRoleSkillItem, iCurrentTick, kRandom);
		// Strike-back logic is shared with the external attack and picks its own damage type from
		// the defender's stats, not from this hit's type.
		CheckExecuteSkillAttackStrikeBack(kAttackRoleSkillItem, kDefenseRoleSkillItem, kRandom);
		// 反弹伤害
        if (kDefenseRoleSkillItem.InjuryBackPPM > 0)
		{
            // Damage reflected from an internal hit is applied as SkillInternalDamage, with the
            // same 1/10000 scaling.
            int iSkillCost = Convert.ToInt32(iResult*kDefenseRoleSkillItem.InjuryBackPPM*0.0001);
			kAttackRoleSkillItem.SkillEffectCostHP(iSkillCost, FIGHT_ATTACK_DAMAGE_TYPE.SkillInternalDamage, kDefenseRoleSkillItem);
		}
		return iResult;
	}
    /// <summary>
    /// 检查反击
    /// </summary>
    ///<param name="kAttackRoleSkillItem">角色</param>
    ///<param name="kDefenseRoleSkillItem">角色</param>
    ///<param name="kRandom">随机种子</param>
	private static void CheckExecuteSkillAttackStrikeBack(FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, System.Random kRandom)
    {
        // AttackStrikeBack is both the switch (it must be above zero) and a direct multiplier on
        // the counter damage; a value of 2 doubles it.
        if (kDefenseRoleSkillItem.AttackStrikeBack > 0)
		{
            double iAttackValue;
            FIGHT_ATTACK_DAMAGE_TYPE kDamageType;
            // 反击伤害
			if (kDefenseRoleSkillItem.ExternalAttack > kDefenseRoleSkillItem.InternalAttack)
			{
                kDamageType = FIGHT_ATTACK_DAMAGE_TYPE.SkillExternalDamage;
                iAttackValue = ATTACKPARA1 * (100 + kDefenseRoleSkillItem.ExternalAttack) / (100 + kAttackRoleSkillItem.ExternalDefense) * Math.Pow(kDefenseRoleSkillItem.m_iCurrentHP / 4.0f, 0.5);
			}
			else
			{
                kDamageType = FIGHT_ATTACK_DAMAGE_TYPE.SkillInternalDamage;
				iAttackValue = ATTACKPARA1 * (100 + kDefenseRoleSkillItem.InternalAttack) / (100 + kAttackRoleSkillItem.InternalDefense) * Math.Pow(kDefenseRoleSkillItem.m_iCurrentHP / 4.0f, 0.5);
			}
            // Counter damage is scaled by the external and general factors with the roles swapped,
            // whichever damage type was chosen; the overall DamagePPM factor and the 10% attack
            // floor are not part of this formula.
            int iExternalDamagePPM = Math.Max(1000, 10000 + kDefenseRoleSkillItem.ExternalDamagePPM - kAttackRoleSkillItem.ExternalDamageReductionPPM);
            iExternalDamagePPM = Math.Min(60000, iExternalDamagePPM);
            int iGeneralDamagePPM = Math.Max(1000, 10000 + kDefenseRoleSkillItem.GeneralDamagePPM - kAttackRoleSkillItem.GeneralDamageReductionPPM);
            iGeneralDamagePPM = Math.Min(60000, iGeneralDamagePPM);
            double fDamagePer = iExternalDamagePPM/10000.0 * iGeneralDamagePPM/10000.0;

			// Uses the same 0.90..1.09 random roll as the main attacks; this draw is taken only
			// when a counter happens, so AttackStrikeBack decides how many values each hit uses.
			int iSkillCost = Convert.ToInt32(iAttackValue * fDamagePer * (kRandom.Next(90, 110) / 100.0f)* kDefenseRoleSkillItem.AttackStrikeBack);
			// The counter goes to the original attacker through SkillEffectCostHP, which takes no
			// tick or random argument, tagged with the chosen damage type.
			kAttackRoleSkillItem.SkillEffectCostHP(iSkillCost, kDamageType, kDefenseRoleSkillItem);
        }
    }

    /// <summary>
    /// 技能攻击
    /// </summary>
    ///<param name="kSklllType">技能类型</param>
    ///<param name="iSkillDamageRate">技能伤害系数</param>
    ///<param name="kAttackRoleSkillItem">攻击角色</param>
    ///<param name="kDefenseRoleSkillItem">防御角色</param>
    ///<param name="kRandom">随机种子</param>
	public static int ExecuteSkillExternalAttack(FIGHT_LAUNCH_SKILL_TYPE kSklllType,int iSkillDamageRate,FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, int iCurrentTick, System.Random kRandom)
	{
		// Skill attacks use the higher of the attacker's two attack stats; only the defence that
		// is read depends on the method.
		double iAttackValue = Math.Max(kAttackRoleSkillItem.ExternalAttack, kAttackRoleSkillItem.InternalAttack);
		double iDefenceValue = kDefenseRoleSkillItem.ExternalDefense;
        // 技能威力基础常量 * (100+攻方攻/防)/(100+守方攻/防)*Sqrt(对应攻方法值/4)
        double fBaseDamage = (iSkillDamageRate*0.0001) * ATTACKPARA1 * (100 + iAttackValue) / (100 + iDefenceValue) * Math.Pow(kAttackRoleSkillItem.m_iCurrentHP / 4.0f, 0.5);
		// -1 signals no hit when the base is zero, for example when iSkillDamageRate or the
		// attacker's m_iCurrentHP is 0. iSkillDamageRate is in units of 1/10000, so 15000 scales
		// the base by 1.5.
		if (fBaseDamage == 0) return -1;
        int iExternalDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.ExternalDamagePPM - kDefenseRoleSkillItem.ExternalDamageReductionPPM);
        iExternalDamagePPM = Math.Min(60000, iExternalDamagePPM);
        // Skill PPM starts from the shared skill bonus and reduction, floored at 1000. The switch
        // then adds the launch-type bonus and reduction for active or pursuit skills and floors
        // again; the 60000 cap is applied only after the switch. For example, a base of 11000 with
        // active +2000 and -500 gives 12500.
        int iSkillDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.SkillDamagePPM - kDefenseRoleSkillItem.SkillDamageReductionPPM);
		switch(kSklllType)
		{
			case FIGHT_LAUNCH_SKILL_TYPE.PassiveSkillDamage:
                iSkillDamagePPM = Math.Max(1000, iSkillDamagePPM);
			break;
			case FIGHT_LAUNCH_SKILL_TYPE.ActiveSkillDamage:
                // Adds to the already floored value, so a defender's large active reduction can
                // push it down again only as far as 1000.
                iSkillDamagePPM = Math.Max(1000, iSkillDamagePPM+kAttackRoleSkillItem.ActiveSkillDamagePPM-kDefenseRoleSkillItem.ActiveSkillDamageReductionPPM );
			break;
			case FIGHT_LAUNCH_SKILL_TYPE.PursuitSkillDamge:
                iSkillDamagePPM = Math.Max(1000, iSkillDamagePPM+kAttackRoleSkillItem.PursuitSkillDamagePPM-kDefenseRoleSkillItem.PursuitSkillDamageReductionPPM );
			break;
			case FIGHT_LAUNCH_SKILL_TYPE.None:
			break;
		}
        // The cap comes after the launch-type adjustment, so a pursuit bonus cannot lift the
        // factor above 6.0.
        iSkillDamagePPM = Math.Min(60000, iSkillDamagePPM);
        int iDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.DamagePPM - kDefenseRoleSkillItem.DamageReductionPPM);
        iDamagePPM = Math.Min(60000, iDamagePPM);
		// Three-factor product as in the general attacks, with skill PPM in place of general PPM;
		// this method takes no DamagePer multiplier.
		double fCostPer = iExternalDamagePPM/10000.0 * iSkillDamagePPM/10000.0 * iDamagePPM/10000.0;

		int iResult = Convert.ToInt32(Math.Max(fBaseDamage*fCostPer, iAttackValue*0.1) * (kRandom.Next(90, 110) / 100.0f));
		// No strike-back or reflection follows a skill attack; only the defender's HP handling is
		// called.
		kDefenseRoleSkillItem.SkillActionCostHP(iResult, FIGHT_ATTACK_DAMAGE_TYPE.SkillExternalDamage, kAttackRoleSkillItem, iCurrentTick,kRandom);
		return iResult;
	}
    /// <summary>
    /// 技能攻击
    /// </summary>
    ///<param name="kSklllType">技能类型</param>
    ///<param name="iSkillDamageRate">技能伤害系数</param>
    ///<param name="kAttackRoleSkillItem">攻击角色</param>
    ///<param name="kDefenseRoleSkillItem">防御角色</param>
    ///<param name="kRandom">随机种子</param>
    public static int ExecuteSkillInternalAttack(FIGHT_LAUNCH_SKILL_TYPE kSklllType,int iSkillDamageRate, FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, int iCurrentTick ,System.Random kRandom)
	{
		double iAttackValue = Math.Max(kAttackRoleSkillItem.ExternalAttack, kAttackRoleSkillItem.InternalAttack);
		// Same as the external skill attack, except that the defender's internal defence and the
		// internal damage factor are used, and the hit is tagged SkillInternalDamage.
		double iDefenceValue = kDefenseRoleSkillItem.InternalDefense;
        // 技能威力基础常量 * (100+攻方攻/防)/(100+守方攻/防)*Sqrt(对应攻方法值/4)
        double fBaseDamage = (iSkillDamageRate*0.0001) * ATTACKPARA1 * (100 + iAttackValue) / (100 + iDefenceValue) * Math.Pow(kAttackRoleSkillItem.m_iCurrentHP / 4.0f, 0.5);
		if (fBaseDamage == 0) return -1;
        int iInternalDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.InternalDamagePPM - kDefenseRoleSkillItem.InternalDamageReductionPPM);
        iInternalDamagePPM = Math.Min(60000, iInternalDamagePPM);
        int iSkillDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.SkillDamagePPM - kDefenseRoleSkillItem.SkillDamageReductionPPM);
		switch(kSklllType)
		{
			case FIGHT_LAUNCH_SKILL_TYPE.PassiveSkillDamage:
                iSkillDamagePPM = Math.Max(1000, iSkillDamagePPM);
			break;
			case FIGHT_LAUNCH_SKILL_TYPE.ActiveSkillDamage:
                iSkillDamagePPM = Math.Max(1000, iSkillDamagePPM+kAttackRoleSkillItem.ActiveSkillDamagePPM-kDefenseRoleSkillItem.ActiveSkillDamageReductionPPM );
			break;
			case FIGHT_LAUNCH_SKILL_TYPE.PursuitSkillDamge:
                iSkillDamagePPM = Math.Max(1000, iSkillDamagePPM+kAttackRoleSkillItem.PursuitSkillDamagePPM-kDefenseRoleSkillItem.PursuitSkillDamageReductionPPM );
			break;
			case FIGHT_LAUNCH_SKILL_TYPE.None:
			break;
		}
        // As in the external version, the cap applies after the launch-type switch.
        iSkillDamagePPM = Math.Min(60000, iSkillDamagePPM);
        int iDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.DamagePPM - kDefenseRoleSkillItem.DamageReductionPPM);
        iDamagePPM = Math.Min(60000, iDamagePPM);
		double fCostPer = iInternalDamagePPM/10000.0 * iSkillDamagePPM/10000.0 * iDamagePPM/10000.0;

		// Uses the same floor of 10% of the higher attack stat, so a low internal attack still
		// benefits from a high external one.
		int iResult = Convert.ToInt32(Math.Max(fBaseDamage*fCostPer, iAttackValue*0.1) * (kRandom.Next(90, 110) / 100.0f));
		kDefenseRoleSkillItem.SkillActionCostHP(iResult, FIGHT_ATTACK_DAMAGE_TYPE.SkillInternalDamage, kAttackRoleSkillItem, iCurrentTick,kRandom);
		return iResult;
	}
    /// <summary>
    /// 技能攻击
    /// </summary>
    ///<param name="iBuffSkillDamageRate">技能伤害系数</param>
    ///<param name="kAttackRoleSkillItem">攻击角色</param>
    ///<param name="kDefenseRoleSkillItem">防御角色</param>
    ///<param name="kRandom">随机种子</param>
    public static int ExecuteBuffSkillInternalAttack(int iBuffSkillDamageRate, FightRoleSkillItem kAttackRoleSkillItem, FightRoleSkillItem kDefenseRoleSkillItem, int iCurrentTick ,System.Random kRandom)
	{
		double iAttackValue = Math.Max(kAttackRoleSkillItem.ExternalAttack, kAttackRoleSkillItem.InternalAttack);
		double iDefenceValue = kDefenseRoleSkillItem.InternalDefense;
        // 技能威力基础常量 * (100+攻方攻/防)/(100+守方攻/防)*Sqrt(对应攻方法值/4)
        double fBaseDamage = (iBuffSkillDamageRate*0.0001) * ATTACKPARA1 * (100 + iAttackValue) / (100 + iDefenceValue) * Math.Pow(kAttackRoleSkillItem.m_iCurrentHP / 4.0f, 0.5);
		// Same zero-base exit as the skill attacks; iBuffSkillDamageRate also uses 1/10000 units.
		if (fBaseDamage == 0) return -1;
        int iInternalDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.InternalDamagePPM - kDefenseRoleSkillItem.InternalDamageReductionPPM);
        iInternalDamagePPM = Math.Min(60000, iInternalDamagePPM);
        // Buff damage uses only the shared skill PPM, with no launch-type adjustment, clamped to
        // 1000..60000 like the other factors.
        int iSkillDamagePPM = 10000 + kAttackRoleSkillItem.SkillDamagePPM - kDefenseRoleSkillItem.SkillDamageReductionPPM;
        iSkillDamagePPM = Math.Max(1000, iSkillDamagePPM);
        iSkillDamagePPM = Math.Min(60000, iSkillDamagePPM);
        int iDamagePPM = Math.Max(1000, 10000 + kAttackRoleSkillItem.DamagePPM - kDefenseRoleSkillItem.DamageReductionPPM);
        iDamagePPM = Math.Min(60000, iDamagePPM);
		double fCostPer = iInternalDamagePPM/10000.0 * iSkillDamagePPM/10000.0 * iDamagePPM/10000.0;

		int iResult = Convert.ToInt32(Math.Max(fBaseDamage*fCostPer, iAttackValue*0.1) * (kRandom.Next(90, 110) / 100.0f));
		// Passes the same damage type as ExecuteSkillInternalAttack, and likewise triggers no
		// strike-back or reflection.
		kDefenseRoleSkillItem.SkillActionCostHP(iResult, FIGHT_ATTACK_DAMAGE_TYPE.SkillInternalDamage, kAttackRoleSkillItem, iCurrentTick,kRandom);
		return iResult;
	}
    /// <summary>
    /// 处理技能效果（创造技能效果）
    /// </summary>
    ///<param name="kAttackRoleItem">技能编号</param>
    ///<param name="kDefenseRoleItem">技能目标</param>
    ///<param name="kSkillActionTargetRoleSkillItemList">技能目标</param>
    ///<param name="kAppendSkillAction">技能创造效果</param>
    ///<param name="kReleaseType">区分主动或被动行为</param>
    ///<param name="iCurrentTick">当前tick</param>
    ///<param name="kRandom">随机种子</param>
	public static bool AppendSkillActionSelectedSkillList(FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem, FightRoleSkillPoint kAcitonRoleSkillPoint, FightRoleSkillPoint kTargetRoleSkillPoint, List<FightRoleSkillItem> kSkillActionTargetRoleSkillItemList, List<int> kAppendSkillAction,SKILL_RELEASE_TYPE kReleaseType,int iCurrentTick, System.Random kRandom, long iLogicID)
	{
		// A null or empty action list returns false without drawing from kRandom.
		if (kAppendSkillAction == null) return false;
		if (kAppendSkillAction.Count <= 0) return false;
        bool bFlag = false;
        for(int i = 0; i < kAppendSkillAction.Count; i++)
        {
            // Each id is looked up in Config_SkillAppendAction; a missing row is logged and
            // skipped, and the remaining ids still run.
            Config_SkillAppendAction_Object kSkillAction = Config_SkillAppendAction.Instance.Get(kAppendSkillAction[i]);
            if(kSkillAction == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失 Config_SkillAppendAction:{0}",kAppendSkillAction[i]));
                continue;
            }
            //////////////////////////////////////////////
            // 设置目标
            //////////////////////////////////////////////
            SKILL_TARGET_TYPE kTargetType = (SKILL_TARGET_TYPE)kSkillAction.iTargetType;
            List<FightRoleSkillItem> kRoleSkillItemList = null;
            // 获取目标阵营
            FIGHT_SKILL_POS kTgtPos = FIGHT_SKILL_POS.None;
            if(kAcitonRoleSkillPoint != null)
            {
                // With no acting point, the zone stays None. Otherwise, iTargetCamp 1 takes the
                // acting point's zone and any other value takes the target point's zone, so
                // kTargetRoleSkillPoint must be non-null whenever iTargetCamp is not 1.
                kTgtPos = kSkillAction.iTargetCamp == 1 ? kAcitonRoleSkillPoint.m_kSkillPos : kTargetRoleSkillPoint.m_kSkillPos;
            }
            switch (kTargetType)
            {
                case SKILL_TARGET_TYPE.TargetObject:
                    kRoleSkillItemList = new List<FightRoleSkillItem>();
		            // TargetObject adds the acting point's item directly, whatever iTargetCamp is,
		            // and needs kAcitonRoleSkillPoint to be non-null.
		            kRoleSkillItemList.Add(kAcitonRoleSkillPoint.m_kSkillItem);
                break;
                case SKILL_TARGET_TYPE.TargetObjectZone:
                    // iTargetCamp also chooses the side: 1 searches kAttackRoleItem, and any other
                    // value searches kDefenseRoleItem.
                    GetTargetObjectZoneRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom,kTgtPos, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetObjectNearestZone:
                    GetTargetObjectNearestZoneRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom,kTgtPos, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetObjectAndNearestZone:
                    GetTargetObjectAndNearestZoneRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom,kTgtPos, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetObjectAndRandomZone:
                    GetTargetObjectAndRandomZoneRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom,kTgtPos, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.RandomOneZone:
                    GetRandomOneZoneRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.RandomTwoZone:
                    GetRandomTwoZoneRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TotalZone:
                    GetTotalZoneRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetDaZhouTian:
                    // The fixed-zone types ignore kTgtPos and pass the named zone, so they work
                    // even when no acting point is given.
                    GetTargetZoneRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, FIGHT_SKILL_POS.DaZhouTian, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetXiaoZhouTian:
                    GetTargetZoneRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, FIGHT_SKILL_POS.XiaoZhouTian, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetDanTian:
                    GetTargetZoneRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, FIGHT_SKILL_POS.DanTian, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetWayHu:
                    GetTargetWayRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, SKILL_WAY.Hu, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetWayLiao:
                    GetTargetWayRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, SKILL_WAY.Liao, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetWayDang:
                    GetTargetWayRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, SKILL_WAY.Dang, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetWayFu:
                    GetTargetWayRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, SKILL_WAY.Fu, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetWayPing:
                    GetTargetWayRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, SKILL_WAY.Ping, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetWayLi:
                    GetTargetWayRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, SKILL_WAY.Li, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetSectQingCheng:
                    GetTargetSectRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, SKILL_SECT.QingCheng, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetSectXiaoYao:
                    GetTargetSectRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, SKILL_SECT.XiaoYao, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetSectShaoLin:
                    GetTargetSectRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, SKILL_SECT.ShaoLin, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetSectGaiBang:
                    GetTargetSectRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, SKILL_SECT.GaiBang, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetSectDaLi:
                    GetTargetSectRoleSkillItem(kSkillAction.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillAction.iTargetMaxCount, kRandom, SKILL_SECT.DaLi, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.InheritSkillTaget:
                    // Reuses the caller's list instance as-is, with no filtering or trim, so items
                    // that have since lost HP are still included.
                    kRoleSkillItemList = kSkillActionTargetRoleSkillItemList;
                break;
                default:
                    // Unknown target types are logged and leave the list null, so
                    // ExecuteSkillAppendAction returns false for this entry.
                    Common.LoggerLib.Error(string.Format("技能特效目标类型不能配置为{0}",kTargetType));
                break;
            }
            // bFlag becomes true once any entry reaches at least one target; a later empty result
            // cannot clear it.
            bFlag |= ExecuteSkillAppendAction(kRoleSkillItemList, kSkillAction, kReleaseType, iCurrentTick, iLogicID);
	    }
		return bFlag;	
	}
    /// <summary>
    /// 处理技能效果（技能特效）
    /// </summary>
    ///<param name="kAttackRoleItem">技能编号</param>
    ///<param name="kDefenseRoleItem">技能目标</param>
    ///<param name="kSkillActionTargetRoleSkillItemList">技能目标</param>
    ///<param name="kAppendEffect">技能效果</param>
    ///<param name="kReleaseType">区分主动或被动行为</param>
    ///<param name="iCurrentTick">当前tick</param>
    ///<param name="kRandom">随机种子</param>
	public static bool AppendEffectSelectedSkillList(FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem, FightRoleSkillPoint kAcitonRoleSkillPoint, FightRoleSkillPoint kTargetRoleSkillPoint, List<FightRoleSkillItem> kSkillActionTargetRoleSkillItemList, List<int> kAppendEffect,SKILL_RELEASE_TYPE kReleaseType,int iCurrentTick, System.Random kRandom, long iLogicID)
	{
		// A null or empty effect list returns false before any config lookup.
		if (kAppendEffect == null) return false;
		if (kAppendEffect.Count <= 0) return false;
        bool bFlag = false;
        for(int i = 0; i < kAppendEffect.Count; i++)
	    {
            // Effects come from Config_SkillEffect; a missing id is logged and skipped like in the
            // append-action path.
            Config_SkillEffect_Object kSkillEffect = Config_SkillEffect.Instance.Get(kAppendEffect[i]);
            if(kSkillEffect == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失 Config_SkillEffect:{0}",kAppendEffect[i]));
                continue;
            }
            // Target resolution mirrors AppendSkillActionSelectedSkillList, using the effect row's
            // iTargetType, iTargetCamp and iTargetMaxCount.
            SKILL_TARGET_TYPE kTargetType = (SKILL_TARGET_TYPE)kSkillEffect.iTargetType;
            List<FightRoleSkillItem> kRoleSkillItemList = null;
            // 获取目标阵营
            FIGHT_SKILL_POS iTargetPos = FIGHT_SKILL_POS.None;
            if(kAcitonRoleSkillPoint != null)
            {
                // As above, a non-1 camp reads kTargetRoleSkillPoint, which must then be non-null.
                iTargetPos = kSkillEffect.iTargetCamp == 1 ? kAcitonRoleSkillPoint.m_kSkillPos : kTargetRoleSkillPoint.m_kSkillPos;
            }
            switch (kTargetType)
            {
                case SKILL_TARGET_TYPE.TargetObject:
                    kRoleSkillItemList = new List<FightRoleSkillItem>();
		            // Needs kAcitonRoleSkillPoint to be non-null, just as in the append-action
		            // path.
		            kRoleSkillItemList.Add(kAcitonRoleSkillPoint.m_kSkillItem);
                break;
                case SKILL_TARGET_TYPE.TargetObjectZone:
                    GetTargetObjectZoneRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom,iTargetPos, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetObjectNearestZone:
                    GetTargetObjectNearestZoneRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom,iTargetPos, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetObjectAndNearestZone:
                    GetTargetObjectAndNearestZoneRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom,iTargetPos, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetObjectAndRandomZone:
                    GetTargetObjectAndRandomZoneRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom,iTargetPos, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.RandomOneZone:
                    GetRandomOneZoneRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.RandomTwoZone:
                    GetRandomTwoZoneRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TotalZone:
                    GetTotalZoneRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetDaZhouTian:
                    GetTargetZoneRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, FIGHT_SKILL_POS.DaZhouTian, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetXiaoZhouTian:
                    GetTargetZoneRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, FIGHT_SKILL_POS.XiaoZhouTian, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetDanTian:
                    GetTargetZoneRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, FIGHT_SKILL_POS.DanTian, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetWayHu:
                    GetTargetWayRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, SKILL_WAY.Hu, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetWayLiao:
                    GetTargetWayRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, SKILL_WAY.Liao, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetWayDang:
                    GetTargetWayRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, SKILL_WAY.Dang, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetWayFu:
                    GetTargetWayRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, SKILL_WAY.Fu, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetWayPing:
                    GetTargetWayRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, SKILL_WAY.Ping, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetWayLi:
                    GetTargetWayRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, SKILL_WAY.Li, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetSectQingCheng:
                    GetTargetSectRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, SKILL_SECT.QingCheng, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetSectXiaoYao:
                    GetTargetSectRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, SKILL_SECT.XiaoYao, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetSectShaoLin:
                    GetTargetSectRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, SKILL_SECT.ShaoLin, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetSectGaiBang:
                    GetTargetSectRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, SKILL_SECT.GaiBang, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetSectDaLi:
                    GetTargetSectRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, SKILL_SECT.DaLi, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.TargetSectSanRen:
                    // SanRen is one more sect choice here, handled by the same sect selector.
                    GetTargetSectRoleSkillItem(kSkillEffect.iTargetCamp == 1 ? kAttackRoleItem : kDefenseRoleItem, kSkillEffect.iTargetMaxCount, kRandom, SKILL_SECT.SanRen, out kRoleSkillItemList);
                break;
                case SKILL_TARGET_TYPE.InheritSkillTaget:
                    // Shares the caller's list instance directly, without a copy or trim.
                    kRoleSkillItemList = kSkillActionTargetRoleSkillItemList;
                break;
                default:
                    // This log also names the effect's iID, which helps find the config row that
                    // has the bad target type.
                    Common.LoggerLib.Error(string.Format("{0} 技能特效目标类型不能配置为 {1}",kSkillEffect.iID,kTargetType));
                break;
            }
            // The effect path passes iLogicID, the tick and kRandom on to each target, unlike the
            // append-action path, which takes no random source.
            bFlag |= ExecuteSkillEffect(kRoleSkillItemList,kSkillEffect,kReleaseType,iLogicID,iCurrentTick,kRandom);
	    }
		return bFlag;
	}
    /// <summary>
    /// 执行技能效果
    /// </summary>
    ///<param name="kRoleSkillItem">技能</param>
    ///<param name="kObject">技能效果</param>
    ///<param name="kReleaseType">区分主动或被动行为</param>
    ///<param name="iCurrentTick">当前tick</param>
    ///<param name="kRandom">随机种子</param>
	public static bool ExecuteSkillEffect(List<FightRoleSkillItem> kRoleSkillItemList, Config_SkillEffect_Object kObject,SKILL_RELEASE_TYPE kReleaseType,long iLogicID, int iCurrentTick, System.Random kRandom)
	{
        // Returns true as soon as the list is non-empty, whatever AdditionSkillEffect does for
        // each item.
        if (kRoleSkillItemList == null) return false;
        if (kRoleSkillItemList.Count <= 0) return false;
		for (int i = 0; i < kRoleSkillItemList.Count; i++)
		{
			// Every target receives the same config object, release type, logic ID, tick and
			// random source, in list order.
			kRoleSkillItemList[i].AdditionSkillEffect(kObject, kReleaseType, iLogicID, iCurrentTick, kRandom);
		}
        return true;
	}
    /// <summary>
    /// 执行技能衍生
    /// </summary>
    ///<param name="kRoleSkillItem">技能</param>
    ///<param name="kObject">创造技能</param>
    ///<param name="iCurrentTick">当前Tick</param>
	public static bool ExecuteSkillAppendAction(List<FightRoleSkillItem> kRoleSkillItemList, Config_SkillAppendAction_Object kObject,SKILL_RELEASE_TYPE kReleaseType, int iCurrentTick, long iLogicID)
	{
        // Returns true whenever the list is non-empty; no random source is passed on.
        if (kRoleSkillItemList == null) return false;
        if (kRoleSkillItemList.Count <= 0) return false;
		for (int i = 0; i < kRoleSkillItemList.Count; i++)
		{
			// Arguments reach AdditionSkillAppendEffect in a different order from this method's
			// own parameters: logic ID before tick.
			kRoleSkillItemList[i].AdditionSkillAppendEffect(kObject, kReleaseType, iLogicID, iCurrentTick);
		}
        return true;
	}
    #endregion
    /// <summary>
    /// 执行离开战斗
    /// </summary>
    ///<param name="kUserAsset">用户数据</param>
    ///<param name="kFightInstance">战场实体</param>
    public static bool ExcuteExitFight(UserAsset kUserAsset, FightInstance kFightInstance)
    {
        FightRoleItem kFightRoleItem;
        // The leaving user's role is found by m_iRoleID; if it is absent, nothing is rewarded and
        // the user's fight IDs stay set.
        if(!kFightInstance.m_kRoleItemDict.TryGetValue(kUserAsset.m_iRoleID, out kFightRoleItem))
        {
            Common.LoggerLib.Error(string.Format("找不到对应战斗角色{0}",kUserAsset.m_iRoleID));
            return false;
        }
        // A missing battle config ends the call with false before any reward, task or ID reset.
        Config_BattleFields_Object kBattieFiledObj = Config_BattleFields.Instance.Get(kFightInstance.m_iBattleID);
        if(kBattieFiledObj == null)
        {
            Common.LoggerLib.Error(string.Format("配置缺失 Config_BattleFields:{0}", kFightInstance.m_iBattleID));
            return false;
        }

        // m_iRank is used as a 1-based index into kRankRewardList, so the list must hold at least
        // m_iRank entries; rank 3 reads element 2.
        if(kBattieFiledObj.kRankRewardList.Count < kFightRoleItem.m_iRank)
        {
            Common.LoggerLib.Error(string.Format("配置错误 Config_BattleFields:{0}奖励长度小于最大人数",kFightInstance.m_iBattleID));
            return false;
        }

        // ScoreRace, Recreation and PVE take a rank reward; other fight types skip straight to
        // tasks and achievements.
        switch((FIGHT_TYPE)kBattieFiledObj.iType)
        {
            case FIGHT_TYPE.ScoreRace:
                ScoreRaceHelper.ExcuteExitScoreRace(kUserAsset, kFightInstance, kFightRoleItem,kBattieFiledObj.kRankRewardList[kFightRoleItem.m_iRank-1]);
                // Receives the total number of roles in the fight alongside the leaving role;
                // Recreation makes the same career call.
                CareerHelper.ExcuteExitScoreRace(kUserAsset,kFightRoleItem, kFightInstance.m_kRoleItemDict.Count);
            break;
            case FIGHT_TYPE.Recreation:
                RecreationHelper.ExcuteExitRecreation(kUserAsset, kFightInstance, kFightRoleItem, kBattieFiledObj.kRankRewardList[kFightRoleItem.m_iRank-1]);
                CareerHelper.ExcuteExitScoreRace(kUserAsset,kFightRoleItem, kFightInstance.m_kRoleItemDict.Count);
            break;
            case FIGHT_TYPE.PVE:
                // PVE takes no FightInstance and makes no career call.
                PVEHelper.ExcuteExitPVE(kUserAsset, kFightRoleItem, kBattieFiledObj.kRankRewardList[kFightRoleItem.m_iRank-1]);
            break;
        }

        // Tasks and achievements run for every fight type, before the fight IDs are cleared.
        TaskHelper.ExecuteAllFightTask(kUserAsset, kFightInstance, kFightRoleItem);
        AchievementHelper.ExcuteExitScoreRace(kUserAsset,kFightRoleItem);
        // Both fight IDs are reset to 0 only after all the helpers above have run.
        kUserAsset.m_iFightLogicID = 0;
        kUserAsset.m_iFightWatchLogicID = 0;

        // The broadcast carries only the battle config ID, not the role, and fires only on the
        // success path.
        Common.EventLib.Broadcast(FightEvent.ExitFight,kFightInstance.m_iBattleID);
        return true;
    }
}
