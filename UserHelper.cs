/*
 * Static helpers that read and change a role's UserAsset. They cover filling missing protocol
 * sub-records, experience and level-ups, name validation, and owning and selecting characters,
 * skins, head icons, frames, main scene skins, battle field skins and biographies. Most features
 * come as a Check/Execute pair: Check reads state and config and changes nothing, while Execute
 * changes state and charges, and it expects the matching Check to have passed. Prices are
 * asset-ID-to-amount maps from config, where a discount replaces the normal unlock price and the
 * caller picks which listed asset pays. Several Execute methods broadcast through EventLib so
 * listeners can refresh.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Profiling;

//数据 ： 静态结构
public static class UserHelper
{
    /// <summary>
    /// Makes sure the role record carries a DetailedData object, creating an empty one when it is
    /// missing, and then fills that object's sub-records; a null record is ignored.
    /// </summary>
    public static void FillRoleInfo(Protocol.DB_ROLE_INFO kRoleInfo)
    {
        if (kRoleInfo == null)
        {
            return;
        }

        // Writing the object back before the call means the defaults end up inside the record
        // itself.
        kRoleInfo.DetailedData = kRoleInfo.DetailedData ?? new Protocol.ST_ROLE_DETAILED_DATA();
        FillRoleInfo(kRoleInfo.DetailedData);
    }

    /// <summary>
    /// Replaces each missing sub-record with a new empty instance and leaves the ones that are
    /// present untouched, so running it twice is harmless and later readers of these fields can
    /// skip null checks.
    /// </summary>
    public static void FillRoleInfo(Protocol.ST_ROLE_DETAILED_DATA detailedData)
    {
        if (detailedData == null)
        {
            detailedData = new Protocol.ST_ROLE_DETAILED_DATA();
        }

        detailedData.CareerInfo = detailedData.CareerInfo ?? new Protocol.ST_CAREER_INFO();

        detailedData.UserSetting = detailedData.UserSetting ?? new Protocol.ST_USER_SETTING();

        detailedData.JiangHuInfo = detailedData.JiangHuInfo ?? new Protocol.ST_ROLE_DETAILED_DATA_JIANGHU_INFO();
        detailedData.JiangHuInfo.RoleJiangHuInfo = detailedData.JiangHuInfo.RoleJiangHuInfo ?? new Protocol.ST_ROLE_JIANGHU_INFO();
        // An aura level of 0 is raised to 1, so after filling the level is at least 1; nonzero
        // levels are kept.
        if (detailedData.JiangHuInfo.RoleJiangHuInfo.AuraLevel == 0)
        {
            detailedData.JiangHuInfo.RoleJiangHuInfo.AuraLevel = 1;
        }
        detailedData.JiangHuInfo.AdventureInfo = detailedData.JiangHuInfo.AdventureInfo ?? new Protocol.ST_JIANGHU_ADVENTURE_INFO();

        detailedData.DailyTaskInfo = detailedData.DailyTaskInfo ?? new Protocol.ST_DAILY_TASK_INFO();

        detailedData.SeasonTaskInfo = detailedData.SeasonTaskInfo ?? new Protocol.ST_SEASON_TASK_INFO();

        detailedData.SeasonPassPermitInfo = detailedData.SeasonPassPermitInfo ?? new Protocol.ST_SEASON_PASSPERMIT_INFO();

        detailedData.PartyInfo = detailedData.PartyInfo ?? new Protocol.ST_ROLE_DETAILED_DATA_PARTY_INFO();
    }

    /// <summary>
    /// Adds iExp and levels up while the total reaches the current level's iMaxExp, carrying the
    /// surplus over. Example: level 3 with iMaxExp 100 and Exp 90, adding 30 gives 120, so the role
    /// becomes level 4 with Exp 20, and the recursive call with 0 then checks whether 20 also
    /// clears level 4.
    /// </summary>
    public static void ExcuteUpdateRoleExp(UserAsset kUserAsset, int iExp)
    {
        kUserAsset.m_kRoleDetailedData.Exp += iExp;
        var pLevelObject = Config_PlayerCharacterLevel.Instance.Get(kUserAsset.m_kRoleDetailedData.Level);
        // With no config for the current level, the added experience stays but no event is sent
        // and no level-up happens.
        if (pLevelObject == null)
        {
            return;
        }
        // Below the threshold only the amount changed; the last event argument is 0 here and 1 for
        // a level-up step.
        if (pLevelObject.iMaxExp > kUserAsset.m_kRoleDetailedData.Exp)
        {
            //派发事件
            EventLib.Broadcast(UserAsset_Event.ExpChange, kUserAsset.m_kRoleDetailedData.Exp, kUserAsset.m_kRoleDetailedData.Level, 0);
            return;
        }
        // Level rises before Exp is reduced and before the achievement call, so AchievementHelper
        // sees the new level.
        kUserAsset.m_kRoleDetailedData.Level += 1;
        kUserAsset.m_kRoleDetailedData.Exp -= pLevelObject.iMaxExp;
        AchievementHelper.ExcuteUserLevelUp(kUserAsset, kUserAsset.m_kRoleDetailedData.Level);
        EventLib.Broadcast(UserAsset_Event.ExpChange, kUserAsset.m_kRoleDetailedData.Exp, kUserAsset.m_kRoleDetailedData.Level, 1);
        // Each call gains at most one level, so a gain that covers several thresholds raises
        // several levels and broadcasts once per level.
        ExcuteUpdateRoleExp(kUserAsset, 0);
    }

    /// <summary>
    /// Tests only the name's shape: 4 to 12 weighted units, as counted by CheckIsNameType.
    /// </summary>
    public static bool CheckChangeRoleName(UserAsset kUserAsset, string kTargetName)
    {
        if (!CheckIsNameType(kTargetName, 4, 12))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Counts a weighted length in which each character in the ideograph range counts 2 and each
    /// ASCII letter or digit counts 1. Any other character, including spaces and punctuation,
    /// rejects the name. Example: 张三ab weighs 2+2+1+1 = 6, inside the default 4..12; abc weighs 3
    /// and fails the minimum. Null fails, and so does an empty string under the default minimum.
    /// </summary>
    public static bool CheckIsNameType(string str, int iMinLen = 4, int iMaxLen = 12)
    {
        if (str == null)
        {
            return false;
        }
        char[] chars = str.ToCharArray();
        int iLen = 0;
        for (int i = 0; i < chars.Length; i++)
        {
            char c = chars[i];
            // This runs before the current character is added, so an over-long name is rejected
            // early; the check after the loop catches an overflow caused by the final character.
            if (iLen > iMaxLen)
            {
                return false;
            }
            if (((int)c) >= 19968 && ((int)c) <= 40869)//汉字
            {
                iLen += 2;
            }
            else if (((int)c) >= 65 && ((int)c) <= 90 || ((int)c) >= 97 && ((int)c) <= 122)//字母
            {
                iLen += 1;
            }
            else if (((int)c) >= '0' && ((int)c) <= '9')//数字
            {
                iLen += 1;
            }
            else
            {
                //非法字符
                return false;
            }
        }

        if (iLen > iMaxLen)
        {
            return false;
        }

        if (iLen < iMinLen)
        {
            return false;
        }

        return true;
    }
    
    /// <summary>
    /// Charges 100 of the asset AssetItemsHelper.m_iYuFu unless isFree, then sets the name and
    /// broadcasts it. The name should already have passed CheckChangeRoleName, and the method
    /// returns true in every case.
    /// </summary>
    public static bool ExcuteChangeRoleName(UserAsset kUserAsset, string kTargetName, bool isFree)
    {
        if (!isFree)
        {
            AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, AssetItemsHelper.m_iYuFu, 100);
        }
        kUserAsset.m_kRoleName = kTargetName;
        EventLib.Broadcast(UserHelper_Event.ChangeRoleName, kTargetName);
        return true;
    }

    /// <summary>
    /// Switching is allowed only to a character the role owns, that is unlocked and that is not
    /// already the active one.
    /// </summary>
    public static bool CheckChangeCharacterID(UserAsset kUserAsset, int iCharacterID)
    {
        if (!kUserAsset.m_kRoleDetailedData.CharacterItemMap.ContainsKey(iCharacterID))
        {
            return false;
        }
        if (kUserAsset.m_kRoleDetailedData.CharacterID == iCharacterID)
        {
            return false;
        }
        if (!kUserAsset.m_kRoleDetailedData.CharacterItemMap[iCharacterID].IsUnLock)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Sets the active character without checks, so CheckChangeCharacterID should run first;
    /// listeners receive the new ID.
    /// </summary>
    public static bool ExcuteChangeCharacterID(UserAsset kUserAsset, int iCharacterID)
    {
        kUserAsset.m_kRoleDetailedData.CharacterID = iCharacterID;
        EventLib.Broadcast(UserHelper_Event.ChangeRoleCharacterID, iCharacterID);
        return true;
    }

    /// <summary>
    /// True only when the character is not yet in the role's map, so the same character is not
    /// added twice through this check.
    /// </summary>
    public static bool CheckAddCharacter(UserAsset kUserAsset, int iCharID)
    {
        if (kUserAsset.m_kRoleDetailedData.CharacterItemMap.ContainsKey(iCharID))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Registers the character as a locked entry with no skin. It then unlocks it at once when
    /// CheckUnLockCharacter passes with asset 0. That happens when the shop config allows unlocking
    /// and has no unlock price, or when the price lists asset 0 and the role holds enough of it.
    /// </summary>
    public static bool ExecuteAddCharacter(UserAsset kUserAsset, int iCharID)
    {
        var configCharObject = Config_PlayerCharacter.Instance.Get(iCharID);
        if (configCharObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacter{0}", iCharID));
            return false;
        }

        //加如角色表
        Protocol.ST_CHARACTER_ITEM stCharacterItem;
        // An existing entry is reused unchanged, so for an owned character only the default unlock
        // is retried.
        if (!kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(iCharID, out stCharacterItem))
        {
            stCharacterItem = new Protocol.ST_CHARACTER_ITEM();
            stCharacterItem.CharID = iCharID;
            stCharacterItem.IsUnLock = false;
            stCharacterItem.UseSkinID = 0;
            kUserAsset.m_kRoleDetailedData.CharacterItemMap.Add(iCharID, stCharacterItem);
        }
        //如果配置允许默认解锁角色
        if (CheckUnLockCharacter(kUserAsset, iCharID, 0))
        {
            ExecuteUnLockCharacter(kUserAsset, iCharID, 0);
        }

        return true;
    }
    /// <param name="iCharID">角色ID</param>
    /// <param name="iAssetID">资产</param>
    public static bool CheckUnLockCharacter(UserAsset kUserAsset, int iCharID, int iAssetID)
    {
        if (!kUserAsset.m_kRoleDetailedData.CharacterItemMap.ContainsKey(iCharID))
        {
            return false;
        }
        // An entry that is already unlocked but has no skin in use passes without a price check.
        // ExecuteUnLockCharacter then charges nothing, because it charges only while IsUnLock is
        // false, and it grants the default skin.
        if (kUserAsset.m_kRoleDetailedData.CharacterItemMap[iCharID].IsUnLock && kUserAsset.m_kRoleDetailedData.CharacterItemMap[iCharID].UseSkinID == 0)
        {
            return true;
        }
        //如果在角色表中
        var pCharShopConfig = CSVHelper.GetShop_Object(Config_PlayerCharacter.Instance, iCharID);
        if (pCharShopConfig == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacter:{0}", iCharID));
            return false;
        }
        // When bCanUnLock is false, unlocking through this path is blocked whatever the price.
        if (!pCharShopConfig.bCanUnLock)
        {
            return false;
        }
        // No unlock price means the character is free, and the discount is not consulted in that
        // case.
        if (pCharShopConfig.kUnLockPrice == null)
        {
            return true;
        }
        // A discount, when present, replaces the normal price entirely.
        if (pCharShopConfig.kDiscount != null)
        {
            return CheckUnLockAssetPrice(kUserAsset, pCharShopConfig.kDiscount, iAssetID);
        }
        return CheckUnLockAssetPrice(kUserAsset, pCharShopConfig.kUnLockPrice, iAssetID);
    }

    /// <summary>
    /// Charges the price if still locked, marks the character unlocked, and grants skins. The default skin, at
    /// index 0, is always granted; the other skins are granted only when they are free or can be
    /// paid with asset 0.
    /// </summary>
    public static bool ExecuteUnLockCharacter(UserAsset kUserAsset, int iCharID, int iAssetID)
    {
        //如果在角色表中
        Protocol.ST_CHARACTER_ITEM stCharacter;
        // A character missing from the map fails here, so it must first be added with
        // ExecuteAddCharacter.
        if (!kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(iCharID, out stCharacter))
        {
            return false;
        }
        var pCharShopConfig = CSVHelper.GetShop_Object(Config_PlayerCharacter.Instance, iCharID);
        if (pCharShopConfig == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacter{0}", iCharID));
            return false;
        }
        //扣除资源
        if (!stCharacter.IsUnLock && pCharShopConfig.kDiscount != null)
        {
            // Charging only while the character is still locked means that running the unlock
            // again on an owned character costs nothing.
            ExecuteCostUnLockAssetPrice(kUserAsset, pCharShopConfig.kDiscount, iAssetID);
        }
        else if (!stCharacter.IsUnLock && pCharShopConfig.kUnLockPrice != null)
        {
            ExecuteCostUnLockAssetPrice(kUserAsset, pCharShopConfig.kUnLockPrice, iAssetID);
        }
        //修改解锁状态
        stCharacter.IsUnLock = true;
        // The skin list comes from the plain character config, which is separate from the shop
        // config that set the price.
        var pCharConfig = Config_PlayerCharacter.Instance.Get(iCharID);
        if (pCharShopConfig == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacter{0}", iCharID));
            return false;
        }
        //默认本体增加皮肤 解锁第一个皮肤
        for (int i = 0; i < pCharConfig.kSkinList.Count; i++)
        {
            // The first listed skin is granted free and becomes the skin in use when none is set;
            // if it is already owned, the current in-use skin is kept.
            if (i==0)
            {
                var configID = pCharConfig.kSkinList[i];
                if (!stCharacter.SkinList.Contains(configID))
                {
                    stCharacter.SkinList.Add(configID);
                    if (stCharacter.UseSkinID==0)
                    {
                        stCharacter.UseSkinID= configID;
                    }
                }
                continue;
            }
            // Later skins are granted only when their own shop check passes with asset 0, so skins
            // priced in other assets stay locked until they are bought on their own.
            if (CheckUnLockCharacterSkin(kUserAsset, iCharID, pCharConfig.kSkinList[i], 0))
            {
                ExecuteUnLockCharacterSkin(kUserAsset, iCharID, pCharConfig.kSkinList[i], 0);
            }
        }
        return true;
    }

    /// <summary>
    /// Fails for an unknown character or a skin it already owns. Otherwise the character price rule
    /// applies: no shop config or bCanUnLock false blocks the unlock, no unlock price means free, a
    /// discount replaces the price, and the chosen asset must be a price key the role can afford.
    /// </summary>
    public static bool CheckUnLockCharacterSkin(UserAsset kUserAsset, int iCharID, int iSkinID, int iAssetID)
    {
        Protocol.ST_CHARACTER_ITEM stCharacter;
        if (!kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(iCharID, out stCharacter))
        {
            return false;
        }
        if (stCharacter.SkinList.Contains(iSkinID))
        {
            return false;
        }
        //如果在角色表中
        var pSkinShopConfig = CSVHelper.GetShop_Object(Config_PlayerCharacterSkin.Instance, iSkinID);
        if (pSkinShopConfig == null)
        {
            return false;
        }
        if (!pSkinShopConfig.bCanUnLock)
        {
            return false;
        }
        if (pSkinShopConfig.kUnLockPrice == null)
        {
            return true;
        }
        if (pSkinShopConfig.kDiscount != null)
        {
            return CheckUnLockAssetPrice(kUserAsset, pSkinShopConfig.kDiscount, iAssetID);
        }
        return CheckUnLockAssetPrice(kUserAsset, pSkinShopConfig.kUnLockPrice, iAssetID);
    }

    /// <summary>
    /// Charges the discount or the price, adds the skin, and makes it the in-use skin when none is
    /// set. Ownership is tested only in CheckUnLockCharacterSkin, which should run first.
    /// </summary>
    public static bool ExecuteUnLockCharacterSkin(UserAsset kUserAsset, int iCharID, int iSkinID, int iAssetID)
    {
        //如果在角色表中
        Protocol.ST_CHARACTER_ITEM stCharacter;
        if (!kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(iCharID, out stCharacter))
        {
            return false;
        }
        var pSkinShopConfig = CSVHelper.GetShop_Object(Config_PlayerCharacterSkin.Instance, iSkinID);
        if (pSkinShopConfig == null)
        {
            return false;
        }
        //扣除资源
        if (pSkinShopConfig.kDiscount != null)
        {
            ExecuteCostUnLockAssetPrice(kUserAsset, pSkinShopConfig.kDiscount, iAssetID);
        }
        else if (pSkinShopConfig.kUnLockPrice != null)
        {
            ExecuteCostUnLockAssetPrice(kUserAsset, pSkinShopConfig.kUnLockPrice, iAssetID);
        }
        //修改解锁状态
        stCharacter.SkinList.Add(iSkinID);
        // Keeps a skin the player already chose; only a character with no skin in use switches to
        // the new one.
        if (stCharacter.UseSkinID==0)
        {
            stCharacter.UseSkinID= iSkinID;
        }

        return true;
    }

    /// <summary>
    /// Allows switching to an owned skin of an owned character when that skin is not already in
    /// use.
    /// </summary>
    public static bool CheckChangeCharacterSkin(UserAsset kUserAsset, int iCharID, int iSkinID)
    {
        //如果在角色表中
        Protocol.ST_CHARACTER_ITEM stCharacter;
        if (!kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(iCharID, out stCharacter))
        {
            return false;
        }
        if (!stCharacter.SkinList.Contains(iSkinID))
        {
            return false;
        }
        if (stCharacter.UseSkinID == iSkinID)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Sets the in-use skin without an ownership test and without an event;
    /// CheckChangeCharacterSkin guards it.
    /// </summary>
    public static bool ExecuteChangeCharacterSkin(UserAsset kUserAsset, int iCharID, int iSkinID)
    {
        //如果在角色表中
        Protocol.ST_CHARACTER_ITEM stCharacter;
        if (!kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(iCharID, out stCharacter))
        {
            return false;
        }
        stCharacter.UseSkinID = iSkinID;
        return true;
    }


    /// <summary>
    /// Uses the same price rule as CheckUnLockCharacterSkin, keyed by the head icon config; an
    /// owned icon fails, and a missing config is logged.
    /// </summary>
    public static bool CheckUnLockCharacterHeadIcon(UserAsset kUserAsset, int iCharacterHeadIconID,int iAssetID)
    {
        if (kUserAsset.m_kRoleDetailedData.CharacterHeadIconList.Contains(iCharacterHeadIconID))
        {
            return false;
        }
        var configObject = CSVHelper.GetShop_Object(Config_PlayerCharacterAsset_HeadIcon.Instance, iCharacterHeadIconID);
        if (configObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacterAsset_HeadIcon:{0}", iCharacterHeadIconID));
            return false;
        }
        if (!configObject.bCanUnLock)
        {
            return false;
        }
        if (configObject.kUnLockPrice == null)
        {
            return true;
        }
        
        if (configObject.kDiscount != null)
        {
            return CheckUnLockAssetPrice(kUserAsset, configObject.kDiscount, iAssetID);
        }
        return CheckUnLockAssetPrice(kUserAsset, configObject.kUnLockPrice, iAssetID);
    }

    /// <summary>
    /// Charges and records the icon without repeating the ownership test, so the Check should run
    /// first. The icon is not made current here; ExcuteCharacterHeadIconID does that.
    /// </summary>
    public static bool ExecuteUnLockCharacterHeadIcon(UserAsset kUserAsset, int iCharacterHeadIconID, int iAssetID)
    {
        var configObject = CSVHelper.GetShop_Object(Config_PlayerCharacterAsset_HeadIcon.Instance, iCharacterHeadIconID);
        if (configObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacterAsset_HeadIcon:{0}", iCharacterHeadIconID));
            return false;
        }
        if (configObject.kDiscount != null)
        {
            ExecuteCostUnLockAssetPrice(kUserAsset, configObject.kDiscount, iAssetID);
        }
        else if (configObject.kUnLockPrice != null)
        {
            ExecuteCostUnLockAssetPrice(kUserAsset, configObject.kUnLockPrice, iAssetID);
        }

        kUserAsset.m_kRoleDetailedData.CharacterHeadIconList.Add(iCharacterHeadIconID);
        return true;
    }

    /// <summary>
    /// Only an owned icon that differs from the current one can be selected.
    /// </summary>
    public static bool CheckCharacterHeadIconID(UserAsset kUserAsset, int iCharacterHeadIconID)
    {
        if (!kUserAsset.m_kRoleDetailedData.CharacterHeadIconList.Contains(iCharacterHeadIconID))
        {
            return false;
        }

        if (kUserAsset.m_kRoleDetailedData.CharacterHeadIconID == iCharacterHeadIconID)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Sets the current icon without checks and notifies listeners; CheckCharacterHeadIconID should
    /// run first.
    /// </summary>
    public static void ExcuteCharacterHeadIconID(UserAsset kUserAsset, int iCharacterHeadIconID)
    {
        kUserAsset.m_kRoleDetailedData.CharacterHeadIconID = iCharacterHeadIconID;
        EventLib.Broadcast(UserHelper_Event.ChangeRoleHeadIconID, iCharacterHeadIconID);
    }

    /// <summary>
    /// The frame version of CheckUnLockCharacterHeadIcon, with the same ownership and price rules
    /// and logging.
    /// </summary>
    public static bool CheckUnLockCharacterFrame(UserAsset kUserAsset, int iCharacterFrameID, int iAssetID)
    {
        if (kUserAsset.m_kRoleDetailedData.CharacterFrameList.Contains(iCharacterFrameID))
        {
            return false;
        }
        var configObject = CSVHelper.GetShop_Object(Config_PlayerCharacterAsset_Frame.Instance, iCharacterFrameID);
        if (configObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacterAsset_Frame:{0}", iCharacterFrameID));
            return false;
        }
        if (!configObject.bCanUnLock)
        {
            return false;
        }
        if (configObject.kUnLockPrice == null)
        {
            return true;
        }
        if (configObject.kDiscount != null)
        {
            return CheckUnLockAssetPrice(kUserAsset, configObject.kDiscount, iAssetID);
        }
        return CheckUnLockAssetPrice(kUserAsset, configObject.kUnLockPrice, iAssetID);
    }

    /// <summary>
    /// Charges the discount or the price, then records the frame as owned; selecting it is a
    /// separate step through ExcuteCharacterFrameID.
    /// </summary>
    public static bool ExecuteUnLockCharacterFrame(UserAsset kUserAsset, int iCharacterFrameID, int iAssetID)
    {
        var configObject = CSVHelper.GetShop_Object(Config_PlayerCharacterAsset_Frame.Instance, iCharacterFrameID);
        if (configObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacterAsset_Frame:{0}", iCharacterFrameID));
            return false;
        }
        if (configObject.kDiscount != null)
        {
            ExecuteCostUnLockAssetPrice(kUserAsset, configObject.kDiscount, iAssetID);
        }
        else if (configObject.kUnLockPrice != null)
        {
            ExecuteCostUnLockAssetPrice(kUserAsset, configObject.kUnLockPrice, iAssetID);
        }
        kUserAsset.m_kRoleDetailedData.CharacterFrameList.Add(iCharacterFrameID);
        return true;
    }

    public static bool CheckCharacterFrameID(UserAsset kUserAsset, int iCharacterFrameID)
    {
        if (!kUserAsset.m_kRoleDetailedData.CharacterFrameList.Contains(iCharacterFrameID))
        {
            return false;
        }
        if (kUserAsset.m_kRoleDetailedData.CharacterFrameID == iCharacterFrameID)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Sets the current frame without checks and notifies listeners; CheckCharacterFrameID should
    /// run first.
    /// </summary>
    public static void ExcuteCharacterFrameID(UserAsset kUserAsset, int iCharacterFrameID)
    {
        kUserAsset.m_kRoleDetailedData.CharacterFrameID = iCharacterFrameID;
        EventLib.Broadcast(UserHelper_Event.ChangeRoleFrameID, iCharacterFrameID);
    }

    /// <summary>
    /// Same price rule as the other cosmetics, except that a missing config fails without being
    /// logged.
    /// </summary>
    public static bool CheckUnLockMainSceneSkin(UserAsset kUserAsset, int iSkinID,int iAssetID)
    {
        if (kUserAsset.m_kRoleDetailedData.MainSceneSkinList.Contains(iSkinID))
        {
            return false;
        }
        var configObject = CSVHelper.GetShop_Object(Config_MainSceneSkin.Instance, iSkinID);
        if (configObject == null)
        {
            return false;
        }
        if (!configObject.bCanUnLock)
        {
            return false;
        }
        if (configObject.kUnLockPrice == null)
        {
            return true;
        }
        if (configObject.kDiscount != null)
        {
            return CheckUnLockAssetPrice(kUserAsset, configObject.kDiscount, iAssetID);
        }
        return CheckUnLockAssetPrice(kUserAsset, configObject.kUnLockPrice, iAssetID);
    }

    /// <summary>
    /// Records the skin as owned after charging; ExecuteChangeMainSceneSkin selects it separately.
    /// </summary>
    public static bool ExecuteUnLockMainSceneSkin(UserAsset kUserAsset, int iSkinID, int iAssetID)
    {
        var configObject = CSVHelper.GetShop_Object(Config_MainSceneSkin.Instance, iSkinID);
        if (configObject == null)
        {
            return false;
        }
        if (configObject.kDiscount != null)
        {
            ExecuteCostUnLockAssetPrice(kUserAsset, configObject.kDiscount, iAssetID);
        }
        else if (configObject.kUnLockPrice != null)
        {
            ExecuteCostUnLockAssetPrice(kUserAsset, configObject.kUnLockPrice, iAssetID);
        }
        kUserAsset.m_kRoleDetailedData.MainSceneSkinList.Add(iSkinID);
        return true;
    }

    public static bool CheckChangeMainSceneSkin(UserAsset kUserAsset, int iSkinID)
    {
        if (!kUserAsset.m_kRoleDetailedData.MainSceneSkinList.Contains(iSkinID))
        {
            return false;
        }
        if (kUserAsset.m_kRoleDetailedData.MainSceneSkinID == iSkinID)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Sets the main scene skin without broadcasting, unlike the head icon and frame setters.
    /// </summary>
    public static bool ExecuteChangeMainSceneSkin(UserAsset kUserAsset, int iSkinID)
    {
        kUserAsset.m_kRoleDetailedData.MainSceneSkinID = iSkinID;
        return true;
    }
    /// <summary>
    /// Battle field skins follow the main scene skin rules, with their config looked up in
    /// Config_BattleSkin.
    /// </summary>
    public static bool CheckUnLockBattleFieldSkin(UserAsset kUserAsset, int iSkinID, int iAssetID)
    {
        if (kUserAsset.m_kRoleDetailedData.BattleFieldSkinList.Contains(iSkinID))
        {
            return false;
        }
        var configObject = CSVHelper.GetShop_Object(Config_BattleSkin.Instance, iSkinID);
        if (configObject == null)
        {
            return false;
        }
        if (!configObject.bCanUnLock)
        {
            return false;
        }
        if (configObject.kUnLockPrice == null)
        {
            return true;
        }
        if (configObject.kDiscount != null)
        {
            return CheckUnLockAssetPrice(kUserAsset, configObject.kDiscount, iAssetID);
        }
        return CheckUnLockAssetPrice(kUserAsset, configObject.kUnLockPrice, iAssetID);
    }

    /// <summary>
    /// Charges the discount or the price and records ownership; ExecuteChangeBattleFieldSkin
    /// selects the skin.
    /// </summary>
    public static bool ExecuteUnLockBattleFieldSkin(UserAsset kUserAsset, int iSkinID, int iAssetID)
    {
        var configObject = CSVHelper.GetShop_Object(Config_BattleSkin.Instance, iSkinID);
        if (configObject == null)
        {
            return false;
        }
        if (configObject.kDiscount != null)
        {
            ExecuteCostUnLockAssetPrice(kUserAsset, configObject.kDiscount, iAssetID);
        }
        else if (configObject.kUnLockPrice != null)
        {
            ExecuteCostUnLockAssetPrice(kUserAsset, configObject.kUnLockPrice, iAssetID);
        }
        kUserAsset.m_kRoleDetailedData.BattleFieldSkinList.Add(iSkinID);
        return true;
    }

    public static bool CheckChangeBattleFieldSkin(UserAsset kUserAsset, int iSkinID)
    {
        if (!kUserAsset.m_kRoleDetailedData.BattleFieldSkinList.Contains(iSkinID))
        {
            return false;
        }
        if (kUserAsset.m_kRoleDetailedData.BattleFieldSkinID == iSkinID)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Sets the battle field skin without checks or an event; CheckChangeBattleFieldSkin should run
    /// first.
    /// </summary>
    public static bool ExecuteChangeBattleFieldSkin(UserAsset kUserAsset, int iSkinID)
    {
        kUserAsset.m_kRoleDetailedData.BattleFieldSkinID = iSkinID;
        return true;
    }

    /// <summary>
    /// Biographies use only the unlock price: there is no bCanUnLock flag and no discount, a null
    /// price means free, and iAssetID defaults to 0.
    /// </summary>
    public static bool CheckUnLockBiographies(UserAsset kUserAsset, int iBiographiesID, int iAssetID = 0)
    {
        if (kUserAsset.m_kRoleDetailedData.UnLockBiographiesList.Contains(iBiographiesID))
        {
            return false;
        }
        var configObject = Config_Biographies.Instance.Get(iBiographiesID);
        if (configObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_Biographies{0}", iBiographiesID));
            return false;
        }
        if (configObject.kUnLockPrice == null)
        {
            return true;
        }
        return CheckUnLockAssetPrice(kUserAsset, configObject.kUnLockPrice, iAssetID);
    }

    /// <summary>
    /// After charging, each reward entry is added as an asset ID with its count, and then the
    /// biography is recorded as unlocked.
    /// </summary>
    public static bool ExecuteUnLockBiographies(UserAsset kUserAsset, int iBiographiesID, int iAssetID)
    {
        var configObject = Config_Biographies.Instance.Get(iBiographiesID);
        if (configObject == null)
        {
            return false;
        }
        if (configObject.kUnLockPrice != null)
        {
            ExecuteCostUnLockAssetPrice(kUserAsset, configObject.kUnLockPrice, iAssetID);
        }
        if (configObject.kReward!=null)
        {
            foreach (var item in configObject.kReward)
            {
                AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, item.Key, item.Value);
            }
        }

        kUserAsset.m_kRoleDetailedData.UnLockBiographiesList.Add(iBiographiesID);
        return true;
    }

    //消费支付
    static bool CheckUnLockAssetPrice(UserAsset kUserAsset, Dictionary<int, int> kAssetDict, int iAssetID)
    {
        // The chosen asset must be a key of the price map. Example: with a price of {2: 100},
        // asset 2 passes only if the role holds at least 100 of it, and asset 0 fails outright.
        if (!kAssetDict.ContainsKey(iAssetID))
        {
            return false;
        }
        return AssetItemsHelper.CheckAssetItemIsEnough(kUserAsset, iAssetID, kAssetDict[iAssetID]);
    }
    //消费支付
    static bool ExecuteCostUnLockAssetPrice(UserAsset kUserAsset, Dictionary<int, int> kAssetDict, int iAssetID)
    {
        // Pays the amount listed for the chosen asset; an asset missing from the map charges
        // nothing and returns false.
        if (!kAssetDict.ContainsKey(iAssetID))
        {
            return false;
        }
        return AssetItemsHelper.ExcuteReduceAssetItem(kUserAsset, iAssetID, kAssetDict[iAssetID]);
    }

    /// <summary>
    /// Stores the three auto-resolve settings together and broadcasts them in the same order.
    /// </summary>
    public static void ExcuteAutoResolveLotterySkill(UserAsset kUserAsset, bool isAutoResolve, int kAutoResolveLotterySkill, int kAutoResolveType)
    {
        kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoResolve = isAutoResolve;
        kUserAsset.m_kRoleDetailedData.UserSetting.AutoResolveLotterySkill = kAutoResolveLotterySkill;
        kUserAsset.m_kRoleDetailedData.UserSetting.AutoResolveType = kAutoResolveType;
        EventLib.Broadcast(UserHelper_Event.ChangeAutoResolveLotterySkill,isAutoResolve,kAutoResolveLotterySkill,kAutoResolveType);
    }
   
    /// <summary>
    /// Accepts any slot and ID; the slot range is enforced in ExcuteChangeShowAchieveID.
    /// </summary>
    public static bool CheckChangeShowAchieveID(UserAsset kUserAsset, int index, int configID)
    {
        return true;
    }

    /// <summary>
    /// Pads the showcase list with -1 up to six slots first, so indices 0 to 5 can always be
    /// written. A longer list is left as it is, and an index out of range is logged and ignored
    /// without an event.
    /// </summary>
    public static void ExcuteChangeShowAchieveID(UserAsset kUserAsset, int index, int configID)
    {
        //需要一直扩展到6个
        while (kUserAsset.m_kRoleDetailedData.ShowAchieveList.Count < 6)
        {
            kUserAsset.m_kRoleDetailedData.ShowAchieveList.Add(-1);
        }
        if (index < 0 || index >= kUserAsset.m_kRoleDetailedData.ShowAchieveList.Count)
        {
            LoggerLib.Error(string.Format("无效位置 {0}", index));
            return;
        }
        kUserAsset.m_kRoleDetailedData.ShowAchieveList[index] = configID;
        EventLib.Broadcast(UserHelper_Event.ChangeShowAchieveID, index, configID);
    }

    /// <summary>
    /// Returns the skin's default head icon, or 0 after logging when the skin config is missing.
    /// </summary>
    public static int GetCharacterRoleHeadIcon(int iSkinID)
    {
        var configObject = Config_PlayerCharacterSkin.Instance.Get(iSkinID);
        if (configObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacterSkin:{0}", iSkinID));
            return 0;
        }
        return configObject.iDefaultIcon;
    }
    /// <summary>
    /// This extension indexes the character map directly, so CharacterID must be a key;
    /// UserManager.GetCharacterCharSkinID returns 0 for a missing character instead.
    /// </summary>
    public static int GetUseSkinID(this Protocol.ST_ROLE_DETAILED_DATA detailInfo)
    {
        return detailInfo.CharacterItemMap[detailInfo.CharacterID].UseSkinID;
    }

}
