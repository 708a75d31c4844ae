/*
 * Describes avatar head icon rows and a lazily built singleton table that maps an integer ID to a
 * display name and an asset name. The constructor fills the table in groups: base heads, outfit
 * variants, five-digit NPC IDs and seven-digit NPC IDs. Get returns a row or null. Several IDs
 * point at the same asset name, so an asset is not unique to one key.
 */
using System;
using System.Collections.Generic;
using Common;

/// <summary>
/// 角色头像资源
/// </summary>

[System.Serializable]
public class Config_PlayerCharacterAsset_HeadIcon_Object
{
    public Int32 iID;
    public string kName = string.Empty;
    public string kAssetName = string.Empty; //资源名

    public Config_PlayerCharacterAsset_HeadIcon_Object() { }

    /// <summary>
    /// Reads ID, name and asset name by position. A bad cast or a short array is logged, and the
    /// later fields keep their defaults.
    /// </summary>
    public Config_PlayerCharacterAsset_HeadIcon_Object(params object[] kList)
    {
        try
        {
            this.iID = (Int32)kList[0];
            this.kName = kList[1] as string;
            this.kAssetName = kList[2] as string;
        }
        catch (Exception e)
        {
            LoggerLib.Error("Logic Error:" + e);
        }
    }
}

public class Config_PlayerCharacterAsset_HeadIcon
{
    static Config_PlayerCharacterAsset_HeadIcon m_kInstance = null;
    /// <summary>
    /// The first access builds the table and caches it in the static field; every later read reuses
    /// it.
    /// </summary>
    public static Config_PlayerCharacterAsset_HeadIcon Instance => m_kInstance ??= new Config_PlayerCharacterAsset_HeadIcon();

    //所有对象
    public readonly Dictionary<int, Config_PlayerCharacterAsset_HeadIcon_Object> m_kAllObject = new Dictionary<int, Config_PlayerCharacterAsset_HeadIcon_Object>();

    /// <summary>
    /// Every row goes through Dictionary.Add, so a duplicated ID would throw out of the constructor
    /// and out of the first Instance read. The key and the row's iID are written twice and must be
    /// kept equal by hand.
    /// </summary>
    public Config_PlayerCharacterAsset_HeadIcon()
    {
        // Base heads use IDs 0 to 9 with 3 left out, so Get(3) returns null.
        this.m_kAllObject.Add(0, new Config_PlayerCharacterAsset_HeadIcon_Object(0, "穆云真", "Head_QC_nvjian"));
        this.m_kAllObject.Add(1, new Config_PlayerCharacterAsset_HeadIcon_Object(1, "何太平", "Head_GB_zhanglao"));
        this.m_kAllObject.Add(2, new Config_PlayerCharacterAsset_HeadIcon_Object(2, "何小方", "Head_GB_zhengtai"));
        this.m_kAllObject.Add(4, new Config_PlayerCharacterAsset_HeadIcon_Object(4, "陆星驰", "Head_XY_kuainan"));
        this.m_kAllObject.Add(5, new Config_PlayerCharacterAsset_HeadIcon_Object(5, "陆烟烟", "Head_XY_xiaoshimei"));
        this.m_kAllObject.Add(6, new Config_PlayerCharacterAsset_HeadIcon_Object(6, "闻人哭", "Head_SR_wenrenku"));
        this.m_kAllObject.Add(7, new Config_PlayerCharacterAsset_HeadIcon_Object(7, "苗疆女", "Head_SR_miaojiangnv"));
        this.m_kAllObject.Add(8, new Config_PlayerCharacterAsset_HeadIcon_Object(8, "觉明", "Head_SL_jueming"));
        this.m_kAllObject.Add(9, new Config_PlayerCharacterAsset_HeadIcon_Object(9, "段拂衣", "Head_SL_huangzi"));

        // Outfit variants take three-digit IDs. For most of them the hundreds digit equals the
        // base entry's ID, as with 401 and 4, or 901 and 902 and 9. 301 and 302 instead use the
        // asset prefix of base ID 0.
        this.m_kAllObject.Add(101, new Config_PlayerCharacterAsset_HeadIcon_Object(101, "京剧何太平", "Head_GB_zhanglao_jingju"));
        this.m_kAllObject.Add(201, new Config_PlayerCharacterAsset_HeadIcon_Object(201, "化蝶何小放", "Head_GB_zhengtai_huadie"));
        this.m_kAllObject.Add(301, new Config_PlayerCharacterAsset_HeadIcon_Object(301, "京剧穆云真", "Head_QC_nvjian_jingju"));
        this.m_kAllObject.Add(302, new Config_PlayerCharacterAsset_HeadIcon_Object(302, "白蛇穆云真", "Head_QC_nvjian_baishe"));

        this.m_kAllObject.Add(401, new Config_PlayerCharacterAsset_HeadIcon_Object(401, "京剧陆星驰", "Head_XY_kuainan_jingju"));
        this.m_kAllObject.Add(501, new Config_PlayerCharacterAsset_HeadIcon_Object(501, "化蝶陆烟烟", "Head_XY_xiaoshimei_huadie"));

        this.m_kAllObject.Add(601, new Config_PlayerCharacterAsset_HeadIcon_Object(601, "黑袍闻人哭", "Head_SR_wenrenku_heipao"));
        this.m_kAllObject.Add(701, new Config_PlayerCharacterAsset_HeadIcon_Object(701, "青蛇阿妙", "Head_SR_miaojiangnv_baishe"));

        this.m_kAllObject.Add(801, new Config_PlayerCharacterAsset_HeadIcon_Object(801, "法师决明", "Head_SL_jueming_baishe"));
        this.m_kAllObject.Add(901, new Config_PlayerCharacterAsset_HeadIcon_Object(901, "京剧段拂衣", "Head_SL_huangzi_jingju"));
        this.m_kAllObject.Add(902, new Config_PlayerCharacterAsset_HeadIcon_Object(902, "书生段拂衣", "Head_SL_huangzi_baishe"));

        // Five-digit NPC IDs start here, and several reuse the same asset name as a later
        // seven-digit row.
        this.m_kAllObject.Add(10101, new Config_PlayerCharacterAsset_HeadIcon_Object(10101, "带刀侍卫", "Head_NPC_caomang_1"));
        this.m_kAllObject.Add(10201, new Config_PlayerCharacterAsset_HeadIcon_Object(10201, "青城男弟子", "Head_NPC_QC_nan_1"));
        this.m_kAllObject.Add(10202, new Config_PlayerCharacterAsset_HeadIcon_Object(10202, "黑化青城男弟子", "Head_NPC_QC_nan_2"));
        this.m_kAllObject.Add(10211, new Config_PlayerCharacterAsset_HeadIcon_Object(10211, "青城女弟子", "Head_NPC_QC_nv_1"));
        this.m_kAllObject.Add(10212, new Config_PlayerCharacterAsset_HeadIcon_Object(10212, "黑化青城女弟子", "Head_NPC_QC_nv_2"));
        // 20001 is also a key in the frame table, but that is a separate dictionary, so the two do
        // not collide.
        this.m_kAllObject.Add(20001, new Config_PlayerCharacterAsset_HeadIcon_Object(20001, "掌柜", "Head_NPC_zhanggui"));
        this.m_kAllObject.Add(20002, new Config_PlayerCharacterAsset_HeadIcon_Object(20002, "灵儿", "Head_NPC_linger"));
        this.m_kAllObject.Add(20101, new Config_PlayerCharacterAsset_HeadIcon_Object(20101, "黑衣人", "Head_NPC_Boss_01"));

        // Each five-digit NPC ID above reappears in this group multiplied by 100 with the same
        // asset. For example, 10201 times 100 is 1020100, and both map to Head_NPC_QC_nan_1. Some
        // rows, such as 1000001 and 1030100, have no five-digit counterpart.
        this.m_kAllObject.Add(1000001, new Config_PlayerCharacterAsset_HeadIcon_Object(1000001, "神秘人", "Head_NPC_Boss"));
        this.m_kAllObject.Add(1010100, new Config_PlayerCharacterAsset_HeadIcon_Object(1010100, "带刀侍卫", "Head_NPC_caomang_1"));
        this.m_kAllObject.Add(1010200, new Config_PlayerCharacterAsset_HeadIcon_Object(1010200, "带刀随从", "Head_NPC_caomang_2"));

        this.m_kAllObject.Add(1020100, new Config_PlayerCharacterAsset_HeadIcon_Object(1020100, "青城男弟子", "Head_NPC_QC_nan_1"));
        this.m_kAllObject.Add(1020200, new Config_PlayerCharacterAsset_HeadIcon_Object(1020200, "黑化青城男弟子", "Head_NPC_QC_nan_2"));
        this.m_kAllObject.Add(1021100, new Config_PlayerCharacterAsset_HeadIcon_Object(1021100, "青城女弟子", "Head_NPC_QC_nv_1"));
        this.m_kAllObject.Add(1021200, new Config_PlayerCharacterAsset_HeadIcon_Object(1021200, "黑化青城女弟子", "Head_NPC_QC_nv_2"));
        this.m_kAllObject.Add(1030100, new Config_PlayerCharacterAsset_HeadIcon_Object(1030100, "逍遥男弟子", "Head_NPC_XY_nan_1"));
        this.m_kAllObject.Add(1030200, new Config_PlayerCharacterAsset_HeadIcon_Object(1030200, "黑化逍遥男弟子", "Head_NPC_XY_nan_2"));
        this.m_kAllObject.Add(1031100, new Config_PlayerCharacterAsset_HeadIcon_Object(1031100, "逍遥女弟子", "Head_NPC_XY_nv_1"));
        this.m_kAllObject.Add(1031200, new Config_PlayerCharacterAsset_HeadIcon_Object(1031200, "黑化逍遥女弟子", "Head_NPC_XY_nv_2"));
        this.m_kAllObject.Add(1040100, new Config_PlayerCharacterAsset_HeadIcon_Object(1040100, "散人男弟子", "Head_NPC_SR_nan_1"));
        this.m_kAllObject.Add(1040200, new Config_PlayerCharacterAsset_HeadIcon_Object(1040200, "黑化散人男弟子", "Head_NPC_SR_nan_2"));
        this.m_kAllObject.Add(1060100, new Config_PlayerCharacterAsset_HeadIcon_Object(1060100, "丐帮男弟子", "Head_NPC_GB_nan_1"));
        this.m_kAllObject.Add(1060200, new Config_PlayerCharacterAsset_HeadIcon_Object(1060200, "黑化丐帮男弟子", "Head_NPC_GB_nan_2"));
        this.m_kAllObject.Add(1070100, new Config_PlayerCharacterAsset_HeadIcon_Object(1070100, "大理男弟子", "Head_NPC_DL_nan_1"));
        this.m_kAllObject.Add(1070200, new Config_PlayerCharacterAsset_HeadIcon_Object(1070200, "黑化大理男弟子", "Head_NPC_DL_nan_2"));
        this.m_kAllObject.Add(1071100, new Config_PlayerCharacterAsset_HeadIcon_Object(1071100, "大理女弟子", "Head_NPC_DL_nv_1"));
        this.m_kAllObject.Add(1071200, new Config_PlayerCharacterAsset_HeadIcon_Object(1071200, "黑化大理女弟子", "Head_NPC_DL_nv_2"));
        // These three rows repeat 20001, 20002 and 20101 times 100, with the same names and
        // assets.
        this.m_kAllObject.Add(2000100, new Config_PlayerCharacterAsset_HeadIcon_Object(2000100, "掌柜", "Head_NPC_zhanggui"));
        this.m_kAllObject.Add(2000200, new Config_PlayerCharacterAsset_HeadIcon_Object(2000200, "灵儿", "Head_NPC_linger"));
        this.m_kAllObject.Add(2010100, new Config_PlayerCharacterAsset_HeadIcon_Object(2010100, "黑衣人", "Head_NPC_Boss_01"));
    }

    /// <summary>
    /// 通过ID获取对象
    /// </summary>
    public Config_PlayerCharacterAsset_HeadIcon_Object Get(Int32 kID)
    {
        Config_PlayerCharacterAsset_HeadIcon_Object kObject = null;
        // TryGetValue leaves kObject null on a miss, and the explicit return null gives the same
        // result. Get(10) and Get(1030101) both return null.
        if (!this.m_kAllObject.TryGetValue(kID, out kObject))
        {
            return null;
        }
        return kObject;
    }
}
