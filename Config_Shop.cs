/*
 * Holds a fixed table of shop entries keyed by integer id. The table is built once in the
 * constructor and reached through a shared instance that is created on first use. Callers go
 * through Instance and then Get, which looks an id up and returns null rather than throwing when
 * the id is absent. Every entry is created with literal arguments, so changing the shop means
 * editing the constructor's Add calls. Ids fall into separate numeric bands: small ids, then bands
 * starting near 1000000, 2000000, 3100000, 4000000 and 5000000.
 */
using System.Collections.Generic;

/// <summary>
/// A plain class with no base type; each instance keeps its whole table in one dictionary and holds
/// no other instance state.
/// </summary>
public class Config_Shop
{
    /// <summary>
    /// Backing field for Instance; it stays null until the first read of Instance.
    /// </summary>
    static Config_Shop m_kInstance;
    /// <summary>
    /// The ?? expression builds the table on first access and returns the stored one afterwards, so
    /// this path runs the constructor only once. The constructor is public, so code that calls new
    /// directly gets a separate table that Instance does not see.
    /// </summary>
    public static Config_Shop Instance => m_kInstance ?? (m_kInstance = new Config_Shop ());

    /// <summary>
    /// readonly fixes only the reference; any caller can still add or remove entries, and Get sees
    /// those changes. Keys are not contiguous: 23 and 28 to 39 are never added, so Get(23) returns
    /// null.
    /// </summary>
    public readonly Dictionary<int,Config_Shop_Object> m_kAllObject = new Dictionary<int, Config_Shop_Object> ();

    /// <summary>
    /// Fills the table with Add calls in order. Add throws ArgumentException on a repeated key, so
    /// a duplicated id here would stop construction before Instance is assigned, and every later
    /// read of Instance would try again and throw again.
    /// </summary>
    public Config_Shop ()
    {
        // In each call the first argument repeats the dictionary key; every line here keeps the
        // two equal, but the code does not check it. Entries like this one pass null for both
        // dictionary arguments and for the trailing list.
        m_kAllObject.Add (2, new Config_Shop_Object (2, "何太平", 1, null, null, null, 1, true, null));
        // Where present, the fifth argument is a one-pair dictionary mapping an id to an amount,
        // here 101 to 58000. The sixth argument is null unless a second amount is given.
        m_kAllObject.Add (3, new Config_Shop_Object (3, "何小放", 2, null, new Dictionary<int, int> { { 101, 58000 }, }, null, 4, true, null));
        m_kAllObject.Add (4, new Config_Shop_Object (4, "穆云真", 0, null, null, null, 1, true, null));
        m_kAllObject.Add (5, new Config_Shop_Object (5, "陆星驰", 4, null, new Dictionary<int, int> { { 101, 58000 }, }, null, 5, true, null));
        m_kAllObject.Add (6, new Config_Shop_Object (6, "陆烟烟", 5, null, new Dictionary<int, int> { { 101, 78000 }, }, null, 6, true, null));
        m_kAllObject.Add (7, new Config_Shop_Object (7, "闻人哭", 6, null, new Dictionary<int, int> { { 101, 58000 }, }, null, 7, true, null));
        m_kAllObject.Add (8, new Config_Shop_Object (8, "阿妙", 7, null, new Dictionary<int, int> { { 101, 58000 }, }, null, 8, true, null));
        m_kAllObject.Add (9, new Config_Shop_Object (9, "觉明", 8, null, new Dictionary<int, int> { { 101, 58000 }, }, null, 9, true, null));
        m_kAllObject.Add (10, new Config_Shop_Object (10, "段拂衣", 9, null, null, null, 3, true, null));
        // This entry sets both dictionaries on the same key, 102, with 588 and then 488, and adds
        // a two-string list. The second figure is about 83 percent of the first (488 / 588 ≈
        // 0.83).
        m_kAllObject.Add (11, new Config_Shop_Object (11, "京剧何太平", 101, null, new Dictionary<int, int> { { 102, 588 }, }, new Dictionary<int, int> { { 102, 488 }, }, 10, true, new List<string> { "1", "83折" }));
        m_kAllObject.Add (12, new Config_Shop_Object (12, "化蝶何小放", 201, null, new Dictionary<int, int> { { 102, 1088 }, }, null, 11, true, null));
        m_kAllObject.Add (13, new Config_Shop_Object (13, "京剧穆云真", 301, null, new Dictionary<int, int> { { 102, 1098 }, }, null, 12, true, null));
        // The eighth argument is false here, unlike most earlier entries; it is passed straight to
        // the entry, and nothing in this class reads it.
        m_kAllObject.Add (14, new Config_Shop_Object (14, "白蛇穆云真", 302, null, new Dictionary<int, int> { { 10004, 48 }, }, null, 13, false, null));
        m_kAllObject.Add (15, new Config_Shop_Object (15, "京剧陆星驰", 401, null, new Dictionary<int, int> { { 102, 1098 }, }, new Dictionary<int, int> { { 102, 988 }, }, 14, true, new List<string> { "1", "89折" }));
        m_kAllObject.Add (16, new Config_Shop_Object (16, "化蝶陆烟烟", 501, null, new Dictionary<int, int> { { 102, 1098 }, }, new Dictionary<int, int> { { 102, 988 }, }, 15, true, new List<string> { "1", "89折" }));
        m_kAllObject.Add (17, new Config_Shop_Object (17, "黑袍闻人哭", 601, null, new Dictionary<int, int> { { 10004, 38 }, }, null, 16, false, null));
        m_kAllObject.Add (18, new Config_Shop_Object (18, "青蛇阿妙", 701, null, new Dictionary<int, int> { { 10004, 48 }, }, null, 17, false, null));
        m_kAllObject.Add (19, new Config_Shop_Object (19, "法师觉明", 801, null, new Dictionary<int, int> { { 10004, 48 }, }, null, 18, false, null));
        m_kAllObject.Add (20, new Config_Shop_Object (20, "京剧段拂衣", 901, null, new Dictionary<int, int> { { 102, 1098 }, }, null, 19, true, null));
        m_kAllObject.Add (21, new Config_Shop_Object (21, "书生段拂衣", 902, null, new Dictionary<int, int> { { 102, 988 }, }, null, 20, false, null));
        m_kAllObject.Add (22, new Config_Shop_Object (22, "带刀侍卫", 10101, null, new Dictionary<int, int> { { 101, 38800 }, }, null, 21, true, null));
        m_kAllObject.Add (24, new Config_Shop_Object (24, "青城男弟子", 10201, null, new Dictionary<int, int> { { 101, 38800 }, }, null, 23, true, null));
        m_kAllObject.Add (25, new Config_Shop_Object (25, "黑化青城男弟子", 10202, null, new Dictionary<int, int> { { 101, 48800 }, }, new Dictionary<int, int> { { 101, 38800 }, }, 24, true, new List<string> { "1", "79折" }));
        m_kAllObject.Add (26, new Config_Shop_Object (26, "青城女弟子", 10211, null, new Dictionary<int, int> { { 101, 48800 }, }, new Dictionary<int, int> { { 101, 38800 }, }, 25, true, new List<string> { "1", "79折" }));
        m_kAllObject.Add (27, new Config_Shop_Object (27, "黑化青城女弟子", 10212, null, new Dictionary<int, int> { { 101, 48800 }, }, null, 26, true, null));
        // The third argument is not unique across the table: 20001 also appears at key 1000005,
        // and 20002 at 1000006, so that value cannot stand in for the key.
        m_kAllObject.Add (40, new Config_Shop_Object (40, "掌柜", 20001, null, new Dictionary<int, int> { { 101, 68800 }, }, null, 39, true, null));
        m_kAllObject.Add (41, new Config_Shop_Object (41, "灵儿", 20002, null, new Dictionary<int, int> { { 101, 98800 }, }, null, 40, true, null));
        m_kAllObject.Add (42, new Config_Shop_Object (42, "黑衣人", 20101, null, new Dictionary<int, int> { { 102, 890 }, }, null, 41, true, null));
        // From here on, several entries share the same seventh argument, 1045 in this block and
        // 149 in the next. That value therefore groups entries rather than identifying one. The
        // dictionary maps a large id to the amount 1.
        m_kAllObject.Add (1000005, new Config_Shop_Object (1000005, "白银相框", 20001, null, new Dictionary<int, int> { { 210001, 1 }, }, null, 1045, true, new List<string> { "2", "成就" }));
        m_kAllObject.Add (1000006, new Config_Shop_Object (1000006, "钻石相框", 20002, null, new Dictionary<int, int> { { 210002, 1 }, }, null, 1045, true, new List<string> { "2", "成就" }));
        m_kAllObject.Add (1000007, new Config_Shop_Object (1000007, "黄金相框", 20003, null, new Dictionary<int, int> { { 210003, 1 }, }, null, 1045, true, new List<string> { "2", "成就" }));
        m_kAllObject.Add (1000008, new Config_Shop_Object (1000008, "皇冠相框", 20004, null, new Dictionary<int, int> { { 210004, 1 }, }, null, 1045, true, new List<string> { "2", "成就" }));
        m_kAllObject.Add (1000101, new Config_Shop_Object (1000101, "初学像框", 0, null, null, null, 149, true, null));
        m_kAllObject.Add (1000102, new Config_Shop_Object (1000102, "小成像框", 1002, null, new Dictionary<int, int> { { 290002, 1 }, }, null, 149, true, new List<string> { "2", "成就" }));
        m_kAllObject.Add (1000103, new Config_Shop_Object (1000103, "贯通像框", 1003, null, new Dictionary<int, int> { { 290003, 1 }, }, null, 149, true, new List<string> { "2", "成就" }));
        m_kAllObject.Add (1000104, new Config_Shop_Object (1000104, "炉火像框", 1004, null, new Dictionary<int, int> { { 290004, 1 }, }, null, 149, true, new List<string> { "2", "成就" }));
        m_kAllObject.Add (1000105, new Config_Shop_Object (1000105, "出神像框", 1005, null, new Dictionary<int, int> { { 290005, 1 }, }, null, 149, true, new List<string> { "2", "成就" }));
        m_kAllObject.Add (1000106, new Config_Shop_Object (1000106, "傲视像框", 1006, null, new Dictionary<int, int> { { 290006, 1 }, }, null, 149, true, new List<string> { "2", "成就" }));
        m_kAllObject.Add (1000107, new Config_Shop_Object (1000107, "宗师像框", 1007, null, new Dictionary<int, int> { { 290007, 1 }, }, null, 149, true, new List<string> { "2", "成就" }));
        m_kAllObject.Add (1000108, new Config_Shop_Object (1000108, "超凡像框", 1008, null, new Dictionary<int, int> { { 290008, 1 }, }, null, 149, true, new List<string> { "2", "成就" }));
        // Some entries use 1 as the dictionary key, with amounts such as 580 or 380. These pairs
        // have the same shape as the ones keyed by 101 and 102 above.
        m_kAllObject.Add (1000109, new Config_Shop_Object (1000109, "化蝶相框", 21001, null, new Dictionary<int, int> { { 1, 580 }, }, null, 57, true, new List<string> { "1", "新品" }));
        m_kAllObject.Add (1000110, new Config_Shop_Object (1000110, "花旦相框", 22001, null, new Dictionary<int, int> { { 201002, 1 }, }, null, 58, true, new List<string> { "1", "新品" }));
        m_kAllObject.Add (1000111, new Config_Shop_Object (1000111, "武生相框", 22002, null, new Dictionary<int, int> { { 201001, 1 }, }, null, 59, true, new List<string> { "1", "新品" }));
        m_kAllObject.Add (1000112, new Config_Shop_Object (1000112, "莲花相框", 23001, null, new Dictionary<int, int> { { 1, 380 }, }, null, 60, false, new List<string> { "1", "新品" }));
        m_kAllObject.Add (1000113, new Config_Shop_Object (1000113, "金山相框", 23002, null, new Dictionary<int, int> { { 1, 580 }, }, null, 61, false, new List<string> { "1", "新品" }));
        // Names in this band repeat names from the small-id band (keys 4 and 2000001 carry the
        // same name), so names are not unique; only the key tells entries apart.
        m_kAllObject.Add (2000001, new Config_Shop_Object (2000001, "穆云真", 1001, null, null, null, 202, true, null));
        m_kAllObject.Add (2000002, new Config_Shop_Object (2000002, "陆星驰", 1002, null, new Dictionary<int, int> { { 10001, 88 }, }, null, 205, true, null));
        m_kAllObject.Add (2000003, new Config_Shop_Object (2000003, "陆烟烟", 1003, null, new Dictionary<int, int> { { 10001, 100 }, }, null, 206, true, null));
        m_kAllObject.Add (2000004, new Config_Shop_Object (2000004, "觉明", 1004, null, new Dictionary<int, int> { { 10001, 98 }, }, null, 209, true, null));
        m_kAllObject.Add (2000005, new Config_Shop_Object (2000005, "何太平", 1005, null, null, null, 201, true, null));
        m_kAllObject.Add (2000006, new Config_Shop_Object (2000006, "何小放", 1006, null, new Dictionary<int, int> { { 100002, 1 }, }, null, 204, true, new List<string> { "2", "成就" }));
        m_kAllObject.Add (2000007, new Config_Shop_Object (2000007, "段拂衣", 1007, null, null, null, 203, true, null));
        m_kAllObject.Add (2000008, new Config_Shop_Object (2000008, "闻人哭", 1008, null, new Dictionary<int, int> { { 100001, 1 }, }, null, 207, true, new List<string> { "2", "成就" }));
        m_kAllObject.Add (2000009, new Config_Shop_Object (2000009, "阿妙", 1009, null, new Dictionary<int, int> { { 10001, 88 }, }, null, 208, true, null));
        // Display strings in this band wrap two parts of the name in rich-text color tags. Any
        // code that measures, splits or compares these names will see the tags as part of the
        // text.
        m_kAllObject.Add (3100102, new Config_Shop_Object (3100102, "<color=#95fffb>京剧花旦</color> <color=#ffffff>穆云真</color>", 100102, null, new Dictionary<int, int> { { 101002, 1 }, }, null, 10001, true, new List<string> { "1", "限定" }));
        m_kAllObject.Add (3100201, new Config_Shop_Object (3100201, "<color=#95fffb>京剧武生</color> <color=#ffffff>陆星驰</color>", 100201, null, new Dictionary<int, int> { { 10002, 118 }, }, null, 10002, true, null));
        m_kAllObject.Add (3100301, new Config_Shop_Object (3100301, "<color=#95fffb>化蝶</color> <color=#ffffff>陆烟烟</color>", 100301, null, new Dictionary<int, int> { { 1, 1290 }, }, null, 10003, true, null));
        m_kAllObject.Add (3100501, new Config_Shop_Object (3100501, "<color=#95fffb>京剧武丑</color> <color=#ffffff>何太平</color>", 100501, null, new Dictionary<int, int> { { 101001, 1 }, }, null, 10004, true, new List<string> { "1", "限定" }));
        m_kAllObject.Add (3100601, new Config_Shop_Object (3100601, "<color=#95fffb>化蝶</color> <color=#ffffff>何小放</color>", 100601, null, new Dictionary<int, int> { { 1, 980 }, }, null, 10005, true, null));
        m_kAllObject.Add (3100702, new Config_Shop_Object (3100702, "<color=#95fffb>京剧小生</color> <color=#ffffff>段拂衣</color>", 100702, null, new Dictionary<int, int> { { 1, 1190 }, }, null, 10006, true, null));
        m_kAllObject.Add (3100101, new Config_Shop_Object (3100101, "<color=#95fffb>奇缘白蛇</color> <color=#ffffff>穆云真</color>", 100101, null, new Dictionary<int, int> { { 1, 1190 }, }, null, 10007, false, null));
        m_kAllObject.Add (3100401, new Config_Shop_Object (3100401, "<color=#95fffb>奇缘法师</color> <color=#ffffff>觉明</color>", 100401, null, new Dictionary<int, int> { { 1, 1190 }, }, null, 10008, false, null));
        m_kAllObject.Add (3100701, new Config_Shop_Object (3100701, "<color=#95fffb>奇缘学徒</color> <color=#ffffff>段拂衣</color>", 100701, null, new Dictionary<int, int> { { 1, 1190 }, }, null, 10009, false, null));
        m_kAllObject.Add (3100801, new Config_Shop_Object (3100801, "<color=#95fffb>黑袍</color> <color=#ffffff>闻人哭</color>", 100801, null, new Dictionary<int, int> { { 1, 1190 }, }, null, 10010, false, null));
        m_kAllObject.Add (3100901, new Config_Shop_Object (3100901, "<color=#95fffb>奇缘青蛇</color> <color=#ffffff>阿妙</color>", 100901, null, new Dictionary<int, int> { { 1, 1190 }, }, null, 10011, false, null));
        // Only entries in the 4000000 and 5000000 bands pass a string as the fourth argument;
        // everywhere else it is null.
        m_kAllObject.Add (4000001, new Config_Shop_Object (4000001, "默认战场", 0, "Scenes_Fight_default", null, null, 82, true, null));
        m_kAllObject.Add (4001002, new Config_Shop_Object (4001002, "村口茶肆 春", 1001, "Scenes_Fight_cunkou01", new Dictionary<int, int> { { 102, 980 }, }, new Dictionary<int, int> { { 102, 780 }, }, 83, true, new List<string> { "1", "79折" }));
        m_kAllObject.Add (4001003, new Config_Shop_Object (4001003, "村口茶肆 冬", 1002, "Scenes_Fight_cunkou02", new Dictionary<int, int> { { 102, 980 }, }, new Dictionary<int, int> { { 102, 780 }, }, 84, true, new List<string> { "1", "79折" }));
        m_kAllObject.Add (5000001, new Config_Shop_Object (5000001, "默认客栈", 0, "Scenes_Main_default", null, null, 85, true, null));
        m_kAllObject.Add (5000002, new Config_Shop_Object (5000002, "喜庆客栈", 1001, "Scenes_Main_xiqin", new Dictionary<int, int> { { 102, 980 }, }, new Dictionary<int, int> { { 102, 780 }, }, 86, true, new List<string> { "1", "79折" }));
    }

    /// <summary>
    /// Returns the entry for kID, or null when the id has no entry, for example 23 or any negative
    /// id. Callers must check for null before using the result.
    /// </summary>
    public Config_Shop_Object Get (int kID)
    {
        // The null start value is overwritten through the out parameter, and TryGetValue itself
        // sets it to null on a miss.
        Config_Shop_Object tmpObj = null;
        // TryGetValue is used instead of the indexer, which would throw KeyNotFoundException for
        // an unknown id.
        if (!m_kAllObject.TryGetValue (kID, out tmpObj))
            return null;
        // Reached only on a hit. Every value stored by the constructor is built with new, so a hit
        // returns null only if a caller later stored null under that key.
        return tmpObj;
    }
}
