/*
 * Defines an asset row type and a table whose constructor builds every row from a positional
 * object array, keyed by that row's ID. The row constructor unboxes the array elements in a fixed
 * order: ID, name, max count, initial count, overflow flag, then icon. Callers reach the table
 * through the lazily created Instance property and look rows up with Get, which yields null for
 * unknown IDs.
 */
using System;
using System.Collections.Generic;

#region ConfigClass
[Serializable]
public class Config_AssetItem_Object
{
    public Int32 iID;
    public String kName = string.Empty;
    public Int32 iMaxCount;
    public Int32 iInitCount;
    public Boolean bAllowOverflow;
    public String kIcon = string.Empty;

	/// <summary>
	/// Leaves every field at its declared default: zero, false, or an empty string for the two text
	/// fields.
	/// </summary>
	public Config_AssetItem_Object()
	{
	

	}
    /// <summary>
    /// Reads the six positional values in field order; an element of the wrong type, a missing
    /// element, or a null where an integer or flag is expected throws, and the exception is caught
    /// and logged instead of propagating.
    /// </summary>
    public Config_AssetItem_Object(params System.Object[] kList)
    {
        try
        {
            // Unboxing needs an exact boxed Int32, so a boxed long or string here throws
            // InvalidCastException.
            iID = (Int32)kList[0];
            // The as cast yields null instead of throwing for a non-string element, which
            // overwrites the empty-string default.
            kName = kList[1] as String;
            iMaxCount = (Int32)kList[2];
            iInitCount = (Int32)kList[3];
            bAllowOverflow = (Boolean)kList[4];
            kIcon = kList[5] as String;

        }
        catch (Exception e)
        {
            // Fields assigned before the failing element keep their values and later ones keep
            // their defaults, so a partly filled row is still returned to the caller.
            Common.LoggerLib.Error("Logic Error:" +  e, 32, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_AssetItem.cs", ".ctor");
        }
    }

}
#endregion
public class Config_AssetItem
{
    /// <summary>
    /// Maps each ID to its row; the key passed to Add matches the first array element in every
    /// entry, so m_kAllObject[k].iID equals k.
    /// </summary>
    public readonly Dictionary<Int32, Config_AssetItem_Object> m_kAllObject = new Dictionary<Int32, Config_AssetItem_Object>();
    public Config_AssetItem()
		{
			// Dictionary.Add throws on a repeated key, so listing an ID twice would make this
			// constructor, and therefore Instance, throw.
			m_kAllObject.Add(1	, new Config_AssetItem_Object(new Object[]{1	,"玉符"	,0	,0	,false	,"pic_huobi_rmb"	}));
			m_kAllObject.Add(10	, new Config_AssetItem_Object(new Object[]{10	,"赛季活跃"	,0	,0	,false	,"pic_huoyue_saiji"	}));
			m_kAllObject.Add(11	, new Config_AssetItem_Object(new Object[]{11	,"每日活跃"	,0	,0	,false	,"pic_huoyue_meiri"	}));
			m_kAllObject.Add(12	, new Config_AssetItem_Object(new Object[]{12	,"侠义值"	,0	,0	,false	,"pic_huoyue_xiayi"	}));
			m_kAllObject.Add(101	, new Config_AssetItem_Object(new Object[]{101	,"铜钱"	,0	,5000	,false	,"pic_huobi_tongqian"	}));
			m_kAllObject.Add(102	, new Config_AssetItem_Object(new Object[]{102	,"元宝"	,0	,0	,false	,"pic_huobi_yuanbao"	}));
			m_kAllObject.Add(103	, new Config_AssetItem_Object(new Object[]{103	,"武学经验"	,0	,0	,false	,"pjc_wuxuejingyan"	}));
			// For example, ID 104 builds a row with iMaxCount 500, iInitCount 200 and
			// bAllowOverflow true, the only row here with the flag set.
			m_kAllObject.Add(104	, new Config_AssetItem_Object(new Object[]{104	,"血瓶"	,500	,200	,true	,"pic_huobi_jitui"	}));
			m_kAllObject.Add(105	, new Config_AssetItem_Object(new Object[]{105	,"体力"	,100	,100	,false	,"pic_jianghu_mantou"	}));
			m_kAllObject.Add(10001	, new Config_AssetItem_Object(new Object[]{10001	,"侠客碎片"	,0	,0	,false	,"pic_huobi_hero_all"	}));
			m_kAllObject.Add(10002	, new Config_AssetItem_Object(new Object[]{10002	,"皮肤碎片"	,0	,0	,false	,"pic_huobi_skin_all"	}));
			m_kAllObject.Add(10003	, new Config_AssetItem_Object(new Object[]{10003	,"像框碎片"	,0	,0	,false	,"pic_huobi_farme_all"	}));
			m_kAllObject.Add(10004	, new Config_AssetItem_Object(new Object[]{10004	,"头像碎片"	,0	,0	,false	,"pic_huobi_headicon_all"	}));
			m_kAllObject.Add(100001	, new Config_AssetItem_Object(new Object[]{100001	,"闻人哭亲启"	,1	,0	,false	,"pic_huobi_hero_appoint"	}));
			m_kAllObject.Add(100002	, new Config_AssetItem_Object(new Object[]{100002	,"何小放亲启"	,1	,0	,false	,"pic_huobi_hero_appoint"	}));
			m_kAllObject.Add(100003	, new Config_AssetItem_Object(new Object[]{100003	,"觉明亲启"	,1	,0	,false	,"pic_huobi_hero_all"	}));
			m_kAllObject.Add(100004	, new Config_AssetItem_Object(new Object[]{100004	,"陆星驰亲启"	,1	,0	,false	,"pic_huobi_hero_all"	}));
			m_kAllObject.Add(100005	, new Config_AssetItem_Object(new Object[]{100005	,"阿秒亲启"	,1	,0	,false	,"pic_huobi_hero_all"	}));
			m_kAllObject.Add(101001	, new Config_AssetItem_Object(new Object[]{101001	,"京剧何太平S1"	,1	,0	,false	,"pic_huobi_skin_jingju1"	}));
			m_kAllObject.Add(101002	, new Config_AssetItem_Object(new Object[]{101002	,"京剧穆云真S1"	,1	,0	,false	,"pic_huobi_skin_jingju2"	}));
			m_kAllObject.Add(102001	, new Config_AssetItem_Object(new Object[]{102001	,"奇缘白蛇S2"	,1	,0	,false	,"pic_huobi_skin_baishe1"	}));
			m_kAllObject.Add(102002	, new Config_AssetItem_Object(new Object[]{102002	,"奇缘青蛇S2"	,1	,0	,false	,"pic_huobi_skin_baishe2"	}));
			m_kAllObject.Add(201001	, new Config_AssetItem_Object(new Object[]{201001	,"莲花相框S1"	,1	,0	,false	,"pic_huobi_farme_baishe1"	}));
			m_kAllObject.Add(201002	, new Config_AssetItem_Object(new Object[]{201002	,"花旦相框S1"	,1	,0	,false	,"pic_huobi_farme_jingju1"	}));
			m_kAllObject.Add(210001	, new Config_AssetItem_Object(new Object[]{210001	,"白银框画像"	,1	,0	,false	,"pic_huobi_farme_jianghu_ac1"	}));
			m_kAllObject.Add(210002	, new Config_AssetItem_Object(new Object[]{210002	,"钻石框画像"	,1	,0	,false	,"pic_huobi_farme_jianghu_ac2"	}));
			m_kAllObject.Add(210003	, new Config_AssetItem_Object(new Object[]{210003	,"黄金框画像"	,1	,0	,false	,"pic_huobi_farme_jianghu_ac3"	}));
			m_kAllObject.Add(210004	, new Config_AssetItem_Object(new Object[]{210004	,"皇冠框画像"	,1	,0	,false	,"pic_huobi_farme_jianghu_ac4"	}));
			m_kAllObject.Add(290001	, new Config_AssetItem_Object(new Object[]{290001	,"初学框画像"	,1	,0	,false	,"pic_huobi_farme_rank1"	}));
			m_kAllObject.Add(290002	, new Config_AssetItem_Object(new Object[]{290002	,"小成框画像"	,1	,0	,false	,"pic_huobi_farme_rank2"	}));
			m_kAllObject.Add(290003	, new Config_AssetItem_Object(new Object[]{290003	,"贯通框画像"	,1	,0	,false	,"pic_huobi_farme_rank3"	}));
			m_kAllObject.Add(290004	, new Config_AssetItem_Object(new Object[]{290004	,"炉火框画像"	,1	,0	,false	,"pic_huobi_farme_rank4"	}));
			m_kAllObject.Add(290005	, new Config_AssetItem_Object(new Object[]{290005	,"出神框画像"	,1	,0	,false	,"pic_huobi_farme_rank5"	}));
			m_kAllObject.Add(290006	, new Config_AssetItem_Object(new Object[]{290006	,"傲视框画像"	,1	,0	,false	,"pic_huobi_farme_rank6"	}));
			m_kAllObject.Add(290007	, new Config_AssetItem_Object(new Object[]{290007	,"宗师框画像"	,1	,0	,false	,"pic_huobi_farme_rank7"	}));
			m_kAllObject.Add(290008	, new Config_AssetItem_Object(new Object[]{290008	,"超凡框画像"	,1	,0	,false	,"pic_huobi_farme_rank8"	}));

		}

    public Config_AssetItem_Object Get(Int32 kID)
    {
        Config_AssetItem_Object kOject = null;
        // Get(101) finds the row whose iInitCount is 5000, while Get(0) misses and returns null.
        if (!m_kAllObject.TryGetValue(kID, out kOject))
            return null;

        return kOject;
    }
    #region StaticFuncThings
    private static Config_AssetItem m_kInstance = null;
    public static Config_AssetItem Instance
    {
        get
        {
            // The table is built on the first read of Instance; later reads return that same
            // object.
            if (m_kInstance == null)
                m_kInstance = new Config_AssetItem();
            return m_kInstance;
        }
    }

    #endregion
}
