/*
 * Describes avatar frame rows and a lazily built singleton table of them keyed by integer ID. The
 * constructor adds each row one by one and passes each ID twice, as the dictionary key and as the
 * row's first value. Get returns the matching row or null.
 */
using System;
using System.Collections.Generic;
using Common;

/// <summary>
/// 角色头像框资源
/// </summary>

[System.Serializable]
public class Config_PlayerCharacterAsset_Frame_Object
{
    public Int32 iID;
    public string kName = string.Empty;
    public string kAssetName = string.Empty; //资源名

    public Config_PlayerCharacterAsset_Frame_Object() { }

    /// <summary>
    /// Expects ID, name and asset name in that order. A non-int ID or too few elements is logged
    /// instead of thrown, and the remaining fields keep their defaults.
    /// </summary>
    public Config_PlayerCharacterAsset_Frame_Object(params object[] kList)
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

public class Config_PlayerCharacterAsset_Frame
{
    static Config_PlayerCharacterAsset_Frame m_kInstance = null;
    /// <summary>
    /// The first read builds and caches the table in the static field; every later read reuses it.
    /// </summary>
    public static Config_PlayerCharacterAsset_Frame Instance => m_kInstance ??= new Config_PlayerCharacterAsset_Frame();

    //所有对象
    public readonly Dictionary<int, Config_PlayerCharacterAsset_Frame_Object> m_kAllObject = new Dictionary<int, Config_PlayerCharacterAsset_Frame_Object>();

    /// <summary>
    /// Dictionary.Add throws on a duplicate key, so a repeated ID here would make the first read of
    /// Instance fail.
    /// </summary>
    public Config_PlayerCharacterAsset_Frame()
    {
        // The key and the row's iID are kept equal only by hand. The numeric literal is boxed as
        // an int, which is what the (Int32) cast needs. The first rank frame uses key 0, not 1001,
        // so Get(1001) finds nothing.
        this.m_kAllObject.Add(0, new Config_PlayerCharacterAsset_Frame_Object(0, "初学像框", "pic_frame_rank1"));
        this.m_kAllObject.Add(1002, new Config_PlayerCharacterAsset_Frame_Object(1002, "小成像框", "pic_frame_rank2"));
        this.m_kAllObject.Add(1003, new Config_PlayerCharacterAsset_Frame_Object(1003, "贯通像框", "pic_frame_rank3"));
        this.m_kAllObject.Add(1004, new Config_PlayerCharacterAsset_Frame_Object(1004, "炉火像框", "pic_frame_rank4"));
        this.m_kAllObject.Add(1005, new Config_PlayerCharacterAsset_Frame_Object(1005, "出神像框", "pic_frame_rank5"));
        this.m_kAllObject.Add(1006, new Config_PlayerCharacterAsset_Frame_Object(1006, "傲视像框", "pic_frame_rank6"));
        this.m_kAllObject.Add(1007, new Config_PlayerCharacterAsset_Frame_Object(1007, "宗师像框", "pic_frame_rank7"));
        this.m_kAllObject.Add(1008, new Config_PlayerCharacterAsset_Frame_Object(1008, "超凡像框", "pic_frame_rank8"));

        // The rank series ends above with 0 and 1002 to 1008, using assets pic_frame_rank1 to
        // pic_frame_rank8. IDs from 20001 on form separate groups outside that series.
        this.m_kAllObject.Add(20001, new Config_PlayerCharacterAsset_Frame_Object(20001, "白银像框", "pic_frame_silver1"));
        this.m_kAllObject.Add(20002, new Config_PlayerCharacterAsset_Frame_Object(20002, "钻石像框", "pic_frame_diamond1"));
        this.m_kAllObject.Add(20003, new Config_PlayerCharacterAsset_Frame_Object(20003, "黄金像框", "pic_frame_gold1"));
        this.m_kAllObject.Add(20004, new Config_PlayerCharacterAsset_Frame_Object(20004, "皇冠像框", "pic_frame_gold2"));

        this.m_kAllObject.Add(21001, new Config_PlayerCharacterAsset_Frame_Object(21001, "化蝶相框", "pic_frame_huadie1"));
        this.m_kAllObject.Add(22001, new Config_PlayerCharacterAsset_Frame_Object(22001, "花旦相框", "pic_frame_jingju1"));
        this.m_kAllObject.Add(22002, new Config_PlayerCharacterAsset_Frame_Object(22002, "武生相框", "pic_frame_jingju2"));
        this.m_kAllObject.Add(23001, new Config_PlayerCharacterAsset_Frame_Object(23001, "莲花相框", "pic_frame_baishe1"));
        this.m_kAllObject.Add(23002, new Config_PlayerCharacterAsset_Frame_Object(23002, "金山相框", "pic_frame_baishe2"));
    }

    /// <summary>
    /// 通过ID获取对象
    /// </summary>
    public Config_PlayerCharacterAsset_Frame_Object Get(Int32 kID)
    {
        Config_PlayerCharacterAsset_Frame_Object kObject = null;
        // TryGetValue leaves kObject null on a miss, so an unknown ID such as 1009 returns null.
        if (!this.m_kAllObject.TryGetValue(kID, out kObject))
        {
            return null;
        }
        return kObject;
    }
}
