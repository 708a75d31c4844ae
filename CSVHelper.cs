/*
 * Extension helpers over loaded config tables. Shop entries are sorted by iID into six bands of
 * one million each. The first lookup through a skin-map property or GetShop_Object builds six
 * reverse maps, from iSkinId to shop key, in one pass over Config_Shop, and later calls reuse
 * them. GetShop_Object turns a skin id into its shop object through that map and then
 * Config_Shop.Get. The other members lazily map skin ids to characters, check guard-lord indices,
 * classify skill cards, and filter season pass rewards by id range.
 */
using System.Collections.Generic;

public static class CSVHelper
{
    /// <summary>
    /// Bands exclude their lower bound and include their upper bound: iID 1 to 1,000,000 is a head
    /// icon, 1,000,001 starts the head-frame band, and iID 0 or less matches no band.
    /// </summary>
    public static bool IsSkin_HeadIcon(this Config_Shop_Object shopObject)
    {
        return shopObject.iID > 000_0000 && shopObject.iID <= 100_0000;
    }
    public static bool IsSkin_HeadFrame(this Config_Shop_Object shopObject)
    {
        return shopObject.iID > 100_0000 && shopObject.iID <= 200_0000;
    }
    /// <summary>
    /// Example: iID 2,500,000 is above 2,000,000 and not above 3,000,000, so only this check holds
    /// for it.
    /// </summary>
    public static bool IsSkin_Hero(this Config_Shop_Object shopObject)
    {
        return shopObject.iID > 200_0000 && shopObject.iID <= 300_0000;
    }
    public static bool IsSkin_HeroSkin(this Config_Shop_Object shopObject)
    {
        return shopObject.iID > 300_0000 && shopObject.iID <= 400_0000;
    }
    public static bool IsSkin_BattleScene(this Config_Shop_Object shopObject)
    {
        return shopObject.iID > 400_0000 && shopObject.iID <= 500_0000;
    }
    /// <summary>
    /// An iID above 6,000,000 falls in no band and is never added to any skin map.
    /// </summary>
    public static bool IsSkin_MainScene(this Config_Shop_Object shopObject)
    {
        return shopObject.iID > 500_0000 && shopObject.iID <= 600_0000;
    }

    /// <summary>
    /// Set once the maps below are built. Only CheckInitShopCsv sets it, and nothing resets it, so
    /// later changes to Config_Shop are not picked up.
    /// </summary>
    private static bool _isInitShopCsv = false;
    /// <summary>
    /// Each map goes from a shop entry's iSkinId to that entry's key in Config_Shop, with one map
    /// per iID band.
    /// </summary>
    private static Dictionary<int, int> _skinId_ShopId_HeadIcon = new Dictionary<int, int>();
    private static Dictionary<int, int> _skinId_ShopId_HeadFrame = new Dictionary<int, int>();
    private static Dictionary<int, int> _skinId_ShopId_Hero = new Dictionary<int, int>();
    private static Dictionary<int, int> _skinId_ShopId_HeroSkin = new Dictionary<int, int>();
    private static Dictionary<int, int> _skinId_ShopId_BattleScene = new Dictionary<int, int>();
    private static Dictionary<int, int> _skinId_ShopId_MainScene = new Dictionary<int, int>();

    /// <summary>
    /// Each property builds the maps on first use and returns the shared map itself, so a change
    /// made by a caller affects every later lookup.
    /// </summary>
    public static Dictionary<int, int> SkinId_ShopId_HeadIcon 
    {
        get
        {
            CheckInitShopCsv();
            return _skinId_ShopId_HeadIcon;
        }
    }
    public static Dictionary<int, int> SkinId_ShopId_HeadFrame
    {
        get
        {
            CheckInitShopCsv();
            return _skinId_ShopId_HeadFrame;
        }
    }
    public static Dictionary<int, int> SkinId_ShopId_Hero
    {
        get
        {
            CheckInitShopCsv();
            return _skinId_ShopId_Hero;
        }
    }
    public static Dictionary<int, int> SkinId_ShopId_HeroSkin
    {
        get
        {
            CheckInitShopCsv();
            return _skinId_ShopId_HeroSkin;
        }
    }
    public static Dictionary<int, int> SkinId_ShopId_BattleScene
    {
        get
        {
            CheckInitShopCsv();
            return _skinId_ShopId_BattleScene;
        }
    }
    public static Dictionary<int, int> SkinId_ShopId_MainScene
    {
        get
        {
            CheckInitShopCsv();
            return _skinId_ShopId_MainScene;
        }
    }

    /// <summary>
    /// Fills all six maps in one pass over every shop entry.
    /// </summary>
    private static void CheckInitShopCsv()
    {
        if (_isInitShopCsv)
        {
            return;
        }
        // The flag is set before the loop, so a call made while the loop runs, or after it throws,
        // returns at once with the maps as they stand.
        _isInitShopCsv = true;
        foreach (var item in Config_Shop.Instance.m_kAllObject)
        {
            // The bands are disjoint, so each entry lands in at most one map, even though the
            // first three checks are separate ifs.
            if (item.Value.IsSkin_HeadIcon())
            {
                // On a repeated iSkinId within a band, the first entry met keeps the slot and the
                // later one is only logged. Which entry comes first follows the enumeration order
                // of m_kAllObject.
                if (_skinId_ShopId_HeadIcon.ContainsKey(item.Value.iSkinId))
                {
                    Common.LoggerLib.Error($"Config_Shop iSkinId:{item.Value.iSkinId} 冲突 {item.Key} {_skinId_ShopId_HeadIcon[item.Value.iSkinId]}");
                }
                else
                {
                    _skinId_ShopId_HeadIcon.Add(item.Value.iSkinId, item.Key);
                }
            }
            if (item.Value.IsSkin_HeadFrame())
            {
                if (_skinId_ShopId_HeadFrame.ContainsKey(item.Value.iSkinId))
                {
                    Common.LoggerLib.Error($"Config_Shop iSkinId:{item.Value.iSkinId} 冲突 {item.Key} {_skinId_ShopId_HeadFrame[item.Value.iSkinId]}");
                }
                else
                {
                    _skinId_ShopId_HeadFrame.Add(item.Value.iSkinId, item.Key);
                }
            }
            if (item.Value.IsSkin_Hero())
            {
                if (_skinId_ShopId_Hero.ContainsKey(item.Value.iSkinId))
                {
                    Common.LoggerLib.Error($"Config_Shop iSkinId:{item.Value.iSkinId} 冲突 {item.Key} {_skinId_ShopId_Hero[item.Value.iSkinId]}");
                }
                else
                {
                    _skinId_ShopId_Hero.Add(item.Value.iSkinId, item.Key);
                }
            }
            if (item.Value.IsSkin_HeroSkin())
            {
                if (_skinId_ShopId_HeroSkin.ContainsKey(item.Value.iSkinId))
                {
                    Common.LoggerLib.Error($"Config_Shop iSkinId:{item.Value.iSkinId} 冲突 {item.Key} {_skinId_ShopId_HeroSkin[item.Value.iSkinId]}");
                }
                else
                {
                    _skinId_ShopId_HeroSkin.Add(item.Value.iSkinId, item.Key);
                }
            }
            else if (item.Value.IsSkin_BattleScene())
            {
                if (_skinId_ShopId_BattleScene.ContainsKey(item.Value.iSkinId))
                {
                    Common.LoggerLib.Error($"Config_Shop iSkinId:{item.Value.iSkinId} 冲突 {item.Key} {_skinId_ShopId_BattleScene[item.Value.iSkinId]}");
                }
                else
                {
                    _skinId_ShopId_BattleScene.Add(item.Value.iSkinId, item.Key);
                }
            }
            else if (item.Value.IsSkin_MainScene())
            {
                if (_skinId_ShopId_MainScene.ContainsKey(item.Value.iSkinId))
                {
                    Common.LoggerLib.Error($"Config_Shop iSkinId:{item.Value.iSkinId} 冲突 {item.Key} {_skinId_ShopId_MainScene[item.Value.iSkinId]}");
                }
                else
                {
                    _skinId_ShopId_MainScene.Add(item.Value.iSkinId, item.Key);
                }
            }
        }
    }

    /// <summary>
    /// The extended object only selects which map is searched. frameId is the skin id looked up in
    /// the hero map, not a shop id.
    /// </summary>
    public static Config_Shop_Object GetShop_Object(this Config_PlayerCharacter SkinObject, int frameId)
    {
        CheckInitShopCsv();
        // A skin that no shop entry sells is logged and yields null.
        if(!_skinId_ShopId_Hero.ContainsKey(frameId))
        {
            Common.LoggerLib.Error($"商店未售卖 Config_PlayerCharacter frameId{frameId}");
            return null;
        }
        // Second step: the mapped shop key is resolved through Config_Shop.Instance.Get, and a
        // null result there is logged as missing config.
        var shopObject = Config_Shop.Instance.Get(_skinId_ShopId_Hero[frameId]);
        if(shopObject == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_Shop {_skinId_ShopId_Hero[frameId]}");
            return null;
        }
        return shopObject;
    }

    /// <summary>
    /// Same two-step lookup as the hero overload, using the head-icon map (shop iID 1 to
    /// 1,000,000).
    /// </summary>
    public static Config_Shop_Object GetShop_Object(this Config_PlayerCharacterAsset_HeadIcon SkinObject, int frameId)
    {
        CheckInitShopCsv();
        if (!_skinId_ShopId_HeadIcon.ContainsKey(frameId))
        {
            Common.LoggerLib.Error($"商店未售卖 Config_PlayerCharacterAsset_HeadIcon frameId{frameId}");
            return null;
        }
        var shopObject = Config_Shop.Instance.Get(_skinId_ShopId_HeadIcon[frameId]);
        if (shopObject == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_Shop {_skinId_ShopId_HeadIcon[frameId]}");
            return null;
        }
        return shopObject;
    }

    /// <summary>
    /// Same lookup against the head-frame map (shop iID 1,000,001 to 2,000,000).
    /// </summary>
    public static Config_Shop_Object GetShop_Object(this Config_PlayerCharacterAsset_Frame SkinObject, int frameId)
    {
        CheckInitShopCsv();
        if (!_skinId_ShopId_HeadFrame.ContainsKey(frameId))
        {
            Common.LoggerLib.Error($"商店未售卖 Config_PlayerCharacterAsset_Frame frameId{frameId}");
            return null;
        }
        var shopObject = Config_Shop.Instance.Get(_skinId_ShopId_HeadFrame[frameId]);
        if (shopObject == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_Shop {_skinId_ShopId_HeadFrame[frameId]}");
            return null;
        }
        return shopObject;
    }

    /// <summary>
    /// Same lookup against the hero-skin map (shop iID 3,000,001 to 4,000,000).
    /// </summary>
    public static Config_Shop_Object GetShop_Object(this Config_PlayerCharacterSkin SkinObject, int skinId)
    {
        CheckInitShopCsv();
        if (!_skinId_ShopId_HeroSkin.ContainsKey(skinId))
        {
            Common.LoggerLib.Error($"商店未售卖 PlayerCharacterSkin skinId{skinId}");
            return null;
        }
        var shopObject = Config_Shop.Instance.Get(_skinId_ShopId_HeroSkin[skinId]);
        if (shopObject == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_Shop {_skinId_ShopId_HeroSkin[skinId]}");
            return null;
        }
        return shopObject;
    }

    /// <summary>
    /// Same lookup against the battle-scene map (shop iID 4,000,001 to 5,000,000).
    /// </summary>
    public static Config_Shop_Object GetShop_Object(this Config_BattleSkin SkinObject, int skinId)
    {
        CheckInitShopCsv();
        if (!_skinId_ShopId_BattleScene.ContainsKey(skinId))
        {
            Common.LoggerLib.Error($"商店未售卖 BattleSkin skinId{skinId}");
            return null;
        }
        var shopObject = Config_Shop.Instance.Get(_skinId_ShopId_BattleScene[skinId]);
        if (shopObject == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_Shop {_skinId_ShopId_BattleScene[skinId]}");
            return null;
        }
        return shopObject;
    }


    /// <summary>
    /// Same lookup against the main-scene map (shop iID 5,000,001 to 6,000,000).
    /// </summary>
    public static Config_Shop_Object GetShop_Object(this Config_MainSceneSkin SkinObject, int skinId)
    {
        CheckInitShopCsv();
        if (!_skinId_ShopId_MainScene.ContainsKey(skinId))
        {
            Common.LoggerLib.Error($"商店未售卖 BattleSkin skinId{skinId}");
            return null;
        }
        var shopObject = Config_Shop.Instance.Get(_skinId_ShopId_MainScene[skinId]);
        if (shopObject == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_Shop {_skinId_ShopId_MainScene[skinId]}");
            return null;
        }
        return shopObject;
    }

    /// <summary>
    /// Maps each skin id in a character's kSkinList to that character, building the map on first
    /// access.
    /// </summary>
    public static Dictionary<int, Config_PlayerCharacter_Object> SkinID_CharacterObjDict
    {
        get
        {

            // An empty map is the only build trigger, so if no character lists a skin, the scan
            // runs again on every access.
            if(_skinID_CharacterId.Count == 0)
            {
                foreach (var item in Config_PlayerCharacter.Instance.m_kAllObject)
                {
                    for (int i = 0; i < item.Value.kSkinList.Count; i++)
                    {
                        // Add throws on a skin id that two characters list, or that one character
                        // lists twice. The map is then left partly filled and, being non-empty, is
                        // not rebuilt.
                        _skinID_CharacterId.Add(item.Value.kSkinList[i], item.Value);
                    }
                }
            }
            return _skinID_CharacterId;
        }
    }
    private static Dictionary<int, Config_PlayerCharacter_Object> _skinID_CharacterId = new Dictionary<int, Config_PlayerCharacter_Object>();
    /// <summary>
    /// Uses the skin config's iID as the key. Returns null when no character lists that skin,
    /// because TryGetValue leaves the out value at default.
    /// </summary>
    public static Config_PlayerCharacter_Object GetConfigCharacter_Object(this Config_PlayerCharacterSkin_Object config)
    {
        SkinID_CharacterObjDict.TryGetValue(config.iID, out var characterObject);
        return characterObject;
    }


    /// <summary>
    /// Checks each step from point to lord and returns the whole lord config. The caller still
    /// indexes kLordCountInfoList with iLordIndex itself.
    /// </summary>
    public static Config_JiangHuPoint_Lord_Object GetConfig_JiangHuPoint_Lord_Object(int iPointID, int iLordLayer, int iLordIndex)
    {
        var pointObject = Config_JiangHuPoint.Instance.Get(iPointID);
        if(pointObject == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_JiangHuPoint{iPointID}");
            return null;
        }
        // 没有守关角色
        if (pointObject.kLordInfoList == null)
        {
            return null;
        }
        // Only upper bounds are checked, so iLordLayer and iLordIndex must be non-negative.
        // Example: a list of 3 layers accepts 0 to 2 and rejects 3.
        if (pointObject.kLordInfoList.Count <= iLordLayer)
        {
            Common.LoggerLib.Error($"kObject.kLordInfoList.Count <= iLayer Config_JiangHuPoint{pointObject.iID}");
            return null;
        }
        // 取出守关角色
        int iLordID = pointObject.kLordInfoList[iLordLayer];
        var kLordObject = Config_JiangHuPoint_Lord.Instance.Get(iLordID);

        if (kLordObject == null)
        {
            Common.LoggerLib.Error($"配置缺失 Config_JiangHuPoint_Lord_Object{iLordID}");
            return null;
        }
        if (kLordObject.kLordCountInfoList.Count <= iLordIndex)
        {
            Common.LoggerLib.Error($"配置错误 Config_JiangHuPoint_Lord_Object{iLordID} kLordObject.kLordCountInfoList.Count <= iLordIndex");
            return null;
        }
        return kLordObject;
    }

    /// <summary>
    /// Example: quality 12 with iID 500 is valuable, but quality 12 with iID 1,000,005 is a wood
    /// card and is not.
    /// </summary>
    public static bool IsValuableSkillCard(this Config_Skill_Object kObject)
    {
        return kObject.iQuality >= 11 && !kObject.IsWoodSkillCard();
    }

    /// <summary>
    /// Any skill iID of 1,000,000 or more counts as a wood card.
    /// </summary>
    public static bool IsWoodSkillCard(this Config_Skill_Object kObject)
    {
        return kObject.iID >= 100_0000;
    }

    /// <summary>
    /// Both bounds are inclusive. For seasonIndex 3 the range is 30,000 to 40,000, so id 40,000
    /// also passes for season 4.
    /// </summary>
    public static bool CheckIsCurrentSeason(int iSeasonRewardID, int seasonIndex)
    {
        if (iSeasonRewardID < seasonIndex * 10000)
        {
            return false;
        }
        if (iSeasonRewardID > (seasonIndex + 1) * 10000)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Builds a new dictionary on each call, holding only the rewards whose key falls in the
    /// season's id range. m_kAllObject itself is left unchanged.
    /// </summary>
    public static Dictionary<int, Config_TaskSeasonPassPermitReward_Object> GetAllObject(this Config_TaskSeasonPassPermitReward Instance, int seasonIndex)
    {
        var result = new Dictionary<int, Config_TaskSeasonPassPermitReward_Object>();
        foreach (var item in Instance.m_kAllObject)
        {
            if (CheckIsCurrentSeason(item.Key, seasonIndex))
            {
                result.Add(item.Key, item.Value);
            }
        }
        return result;
    }
}
