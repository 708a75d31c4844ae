/*
 * Builds a fixed table of Config_Fates_Object rows, each made from a hard-coded object array and
 * keyed by an int id, and serves lookups from it. The Instance property creates one shared table
 * on first access and returns that same object on every later read. As a result, the whole table
 * is built in a single constructor call. Callers then use Get, which returns the row for an id, or
 * null when the id is absent. Nothing is loaded from outside, so changing the data means editing
 * the Add calls in the constructor.
 */
using System.Collections.Generic;

public class Config_Fates
{
    /// <summary>
    /// Cached shared table. It stays null until Instance is first read, then holds the object that
    /// every later read of Instance returns.
    /// </summary>
    static Config_Fates m_kInstance;
    /// <summary>
    /// Lazy accessor: the first read runs the constructor, which builds every row, and stores the
    /// result in m_kInstance; later reads skip construction. The constructor is public too, so code
    /// that calls new Config_Fates() directly gets its own separate table rather than the cached
    /// one.
    /// </summary>
    public static Config_Fates Instance
    {
        get
        {
            // The assignment expression both stores the new table and yields it, so the first call
            // returns the same object that later calls will.
            return m_kInstance != null ? m_kInstance : (m_kInstance = new Config_Fates());
        }
    }

    /// <summary>
    /// Readonly fixes only the reference. The dictionary itself can still be changed through this
    /// public field, and any such change is seen by every user of Instance.
    /// </summary>
    public readonly Dictionary<int, Config_Fates_Object> m_kAllObject;

    /// <summary>
    /// Fills the table with a fixed set of rows in one pass. Dictionary.Add throws
    /// ArgumentException when a key already exists, so a duplicated key in a new row makes
    /// construction fail, and with it the first read of Instance.
    /// </summary>
    public Config_Fates()
    {
        m_kAllObject = new Dictionary<int,Config_Fates_Object>();
        
        // Each row is one object array handed to the Config_Fates_Object constructor, and its
        // first element repeats the dictionary key. Nothing checks that the two match, so a new
        // row must keep them in step by hand. Every row has this shape: id, two ints, a string, an
        // int, 0, a lowercase string, a four-int list, a list of ints, and null. In the 1xxx rows
        // the key is 1000 + 10 × the second value + the fifth value (for example 1042 = 1000 + 40
        // + 2), and the third value equals the second.
        m_kAllObject.Add(1011, new Config_Fates_Object(new object[]{1011,1,1,"青城1",1,0,"qingcheng",new List<int>(){3,0,0,0},new List<int>(){2100005,2100002},null}));
        m_kAllObject.Add(1012, new Config_Fates_Object(new object[]{1012,1,1,"青城2",2,0,"qingcheng",new List<int>(){4,0,0,0},new List<int>(){2100001,2100003},null}));
        m_kAllObject.Add(1013, new Config_Fates_Object(new object[]{1013,1,1,"青城3",3,0,"qingcheng",new List<int>(){5,0,0,0},new List<int>(){2100001,2100004},null}));
        m_kAllObject.Add(1021, new Config_Fates_Object(new object[]{1021,2,2,"逍遥1",1,0,"xiaoyao",new List<int>(){0,0,0,3},new List<int>(){2200001},null}));
        m_kAllObject.Add(1022, new Config_Fates_Object(new object[]{1022,2,2,"逍遥2",2,0,"xiaoyao",new List<int>(){0,0,0,4},new List<int>(){2200002},null}));
        m_kAllObject.Add(1023, new Config_Fates_Object(new object[]{1023,2,2,"逍遥3",3,0,"xiaoyao",new List<int>(){0,0,0,5},new List<int>(){2200003},null}));
        m_kAllObject.Add(1031, new Config_Fates_Object(new object[]{1031,3,3,"少林1",1,0,"shaolin",new List<int>(){0,0,3,0},new List<int>(){2300001,2300004},null}));
        m_kAllObject.Add(1032, new Config_Fates_Object(new object[]{1032,3,3,"少林2",2,0,"shaolin",new List<int>(){0,0,4,0},new List<int>(){2300002,2300005},null}));
        m_kAllObject.Add(1033, new Config_Fates_Object(new object[]{1033,3,3,"少林3",3,0,"shaolin",new List<int>(){0,0,5,0},new List<int>(){2300003,2300006},null}));
        m_kAllObject.Add(1041, new Config_Fates_Object(new object[]{1041,4,4,"丐帮1",1,0,"gaibang",new List<int>(){0,1,0,0},new List<int>(){2400001},null}));
        m_kAllObject.Add(1042, new Config_Fates_Object(new object[]{1042,4,4,"丐帮2",2,0,"gaibang",new List<int>(){1,2,0,0},new List<int>(){2400002,2400004},null}));
        m_kAllObject.Add(1043, new Config_Fates_Object(new object[]{1043,4,4,"丐帮3",3,0,"gaibang",new List<int>(){2,3,0,0},new List<int>(){2400003,2400004},null}));
        m_kAllObject.Add(1051, new Config_Fates_Object(new object[]{1051,5,5,"大理1",1,0,"dali",new List<int>(){0,0,2,0},new List<int>(){2500001,2500004},null}));
        m_kAllObject.Add(1052, new Config_Fates_Object(new object[]{1052,5,5,"大理2",2,0,"dali",new List<int>(){0,0,3,1},new List<int>(){2500002,2500005},null}));
        m_kAllObject.Add(1053, new Config_Fates_Object(new object[]{1053,5,5,"大理3",3,0,"dali",new List<int>(){0,0,4,2},new List<int>(){2500003,2500006},null}));
        m_kAllObject.Add(1061, new Config_Fates_Object(new object[]{1061,6,6,"散人1",1,0,"sanren",new List<int>(){1,1,2,0},new List<int>(){2600001,2600003},null}));
        m_kAllObject.Add(1062, new Config_Fates_Object(new object[]{1062,6,6,"散人2",2,0,"sanren",new List<int>(){2,2,4,0},new List<int>(){2600002,2600004},null}));
        // From here the 2xxx rows follow the same key pattern, 2000 + 10 × second value + fifth
        // value (for example 2062 = 2000 + 60 + 2). Their third value is 100 plus the second,
        // running from 101 to 106.
        m_kAllObject.Add(2011, new Config_Fates_Object(new object[]{2011,1,101,"守1",1,0,"shou",new List<int>(){0,1,0,0},new List<int>(){3100001},null}));
        m_kAllObject.Add(2012, new Config_Fates_Object(new object[]{2012,1,101,"守2",2,0,"shou",new List<int>(){0,2,0,0},new List<int>(){3100002},null}));
        m_kAllObject.Add(2021, new Config_Fates_Object(new object[]{2021,2,102,"撩1",1,0,"liao",new List<int>(){0,0,0,1},new List<int>(){3200001,3200002,3200003},null}));
        m_kAllObject.Add(2022, new Config_Fates_Object(new object[]{2022,2,102,"撩2",2,0,"liao",new List<int>(){0,0,0,2},new List<int>(){3200011,3200012,3200013},null}));
        m_kAllObject.Add(2023, new Config_Fates_Object(new object[]{2023,2,102,"撩3",3,0,"liao",new List<int>(){0,0,0,3},new List<int>(){3200021,3200022,3200023},null}));
        m_kAllObject.Add(2031, new Config_Fates_Object(new object[]{2031,3,103,"荡1",1,0,"dang",new List<int>(){0,0,0,2},new List<int>(){3300001},null}));
        m_kAllObject.Add(2032, new Config_Fates_Object(new object[]{2032,3,103,"荡2",2,0,"dang",new List<int>(){0,0,0,3},new List<int>(){3300002},null}));
        m_kAllObject.Add(2033, new Config_Fates_Object(new object[]{2033,3,103,"荡3",3,0,"dang",new List<int>(){0,0,0,4},new List<int>(){3300003},null}));
        m_kAllObject.Add(2041, new Config_Fates_Object(new object[]{2041,4,104,"辅1",1,0,"fu",new List<int>(){0,0,0,2},new List<int>(){3400001},null}));
        m_kAllObject.Add(2042, new Config_Fates_Object(new object[]{2042,4,104,"辅2",2,0,"fu",new List<int>(){0,0,0,3},new List<int>(){3400002,3400004},null}));
        m_kAllObject.Add(2043, new Config_Fates_Object(new object[]{2043,4,104,"辅3",3,0,"fu",new List<int>(){0,0,0,4},new List<int>(){3400003,3400005},null}));
        m_kAllObject.Add(2051, new Config_Fates_Object(new object[]{2051,5,105,"平1",1,0,"ping",new List<int>(){0,0,0,2},new List<int>(){3500001,3500003},null}));
        m_kAllObject.Add(2052, new Config_Fates_Object(new object[]{2052,5,105,"平2",2,0,"ping",new List<int>(){0,0,0,4},new List<int>(){3500002,3500004},null}));
        m_kAllObject.Add(2053, new Config_Fates_Object(new object[]{2053,5,105,"平3",3,0,"ping",new List<int>(){0,0,0,6},new List<int>(){3500002,3500005},null}));
        m_kAllObject.Add(2061, new Config_Fates_Object(new object[]{2061,6,106,"离1",1,0,"li",new List<int>(){2,1,0,2},new List<int>(){3600001,3600003},null}));
        m_kAllObject.Add(2062, new Config_Fates_Object(new object[]{2062,6,106,"离2",2,0,"li",new List<int>(){2,1,0,3},new List<int>(){3600002,3600004},null}));
        // From this row on, every entry has -1 as its third value, 1 as its fifth and an all-zero
        // four-int list. The 300x keys run from 3001 to 3009, with the second value matching the
        // key's last digit.
        m_kAllObject.Add(3001, new Config_Fates_Object(new object[]{3001,1,-1,"穆云真",1,0,"qingcheng",new List<int>(){0,0,0,0},new List<int>(){4110001},null}));
        m_kAllObject.Add(3002, new Config_Fates_Object(new object[]{3002,2,-1,"陆星驰",1,0,"xiaoyao",new List<int>(){0,0,0,0},new List<int>(){4210001},null}));
        m_kAllObject.Add(3003, new Config_Fates_Object(new object[]{3003,3,-1,"陆烟烟",1,0,"xiaoyao",new List<int>(){0,0,0,0},new List<int>(){4310001},null}));
        m_kAllObject.Add(3004, new Config_Fates_Object(new object[]{3004,4,-1,"觉明",1,0,"shaolin",new List<int>(){0,0,0,0},new List<int>(){4410001},null}));
        m_kAllObject.Add(3005, new Config_Fates_Object(new object[]{3005,5,-1,"何太平",1,0,"gaibang",new List<int>(){0,0,0,0},new List<int>(){4510001},null}));
        m_kAllObject.Add(3006, new Config_Fates_Object(new object[]{3006,6,-1,"何小放",1,0,"gaibang",new List<int>(){0,0,0,0},new List<int>(){4610001},null}));
        m_kAllObject.Add(3007, new Config_Fates_Object(new object[]{3007,7,-1,"段拂衣",1,0,"dali",new List<int>(){0,0,0,0},new List<int>(){4710001},null}));
        m_kAllObject.Add(3008, new Config_Fates_Object(new object[]{3008,8,-1,"闻人哭",1,0,"sanren",new List<int>(){0,0,0,0},new List<int>(){4810001},null}));
        m_kAllObject.Add(3009, new Config_Fates_Object(new object[]{3009,9,-1,"阿妙",1,0,"sanren",new List<int>(){0,0,0,0},new List<int>(){4910001},null}));
        // Integer lists are not unique across rows. This row reuses the single value in row 3008,
        // just as rows 1012 and 1013 share 2100001 and rows 2052 and 2053 share 3500002.
        m_kAllObject.Add(101001, new Config_Fates_Object(new object[]{101001,1,-1,"黑衣人",1,0,"sanren",new List<int>(){0,0,0,0},new List<int>(){4810001},null}));
        // In the six-digit 2x000y keys the second digit equals the row's second value, here 1 for
        // 210001 through 210005. The trailing digit counts from 1 to 5 within each group.
        m_kAllObject.Add(210001, new Config_Fates_Object(new object[]{210001,1,-1,"巴蜀守卫",1,0,"qingcheng",new List<int>(){0,0,0,0},new List<int>(){5100001},null}));
        m_kAllObject.Add(210002, new Config_Fates_Object(new object[]{210002,1,-1,"巴蜀宵小",1,0,"qingcheng",new List<int>(){0,0,0,0},new List<int>(){5100002},null}));
        m_kAllObject.Add(210003, new Config_Fates_Object(new object[]{210003,1,-1,"巴蜀侍卫",1,0,"qingcheng",new List<int>(){0,0,0,0},new List<int>(){5100003,5100004},null}));
        m_kAllObject.Add(210004, new Config_Fates_Object(new object[]{210004,1,-1,"青城变节者",1,0,"qingcheng",new List<int>(){0,0,0,0},new List<int>(){5100005,5100006},null}));
        m_kAllObject.Add(210005, new Config_Fates_Object(new object[]{210005,1,-1,"青城黑衣人",1,0,"qingcheng",new List<int>(){0,0,0,0},new List<int>(){5100007,5100008},null}));
        m_kAllObject.Add(220001, new Config_Fates_Object(new object[]{220001,2,-1,"西域守卫",1,0,"xiaoyao",new List<int>(){0,0,0,0},new List<int>(){5200001},null}));
        m_kAllObject.Add(220002, new Config_Fates_Object(new object[]{220002,2,-1,"西域宵小",1,0,"xiaoyao",new List<int>(){0,0,0,0},new List<int>(){5200002},null}));
        m_kAllObject.Add(220003, new Config_Fates_Object(new object[]{220003,2,-1,"西域侍卫",1,0,"xiaoyao",new List<int>(){0,0,0,0},new List<int>(){5200003,5200004},null}));
        m_kAllObject.Add(220004, new Config_Fates_Object(new object[]{220004,2,-1,"逍遥变节者",1,0,"xiaoyao",new List<int>(){0,0,0,0},new List<int>(){5200005,5200006},null}));
        m_kAllObject.Add(220005, new Config_Fates_Object(new object[]{220005,2,-1,"逍遥黑衣人",1,0,"xiaoyao",new List<int>(){0,0,0,0},new List<int>(){5200007,5200008},null}));
        m_kAllObject.Add(230001, new Config_Fates_Object(new object[]{230001,3,-1,"中原守卫",1,0,"shaolin",new List<int>(){0,0,0,0},new List<int>(){5300001},null}));
        m_kAllObject.Add(230002, new Config_Fates_Object(new object[]{230002,3,-1,"中原宵小",1,0,"shaolin",new List<int>(){0,0,0,0},new List<int>(){5300002},null}));
        m_kAllObject.Add(230003, new Config_Fates_Object(new object[]{230003,3,-1,"中原侍卫",1,0,"shaolin",new List<int>(){0,0,0,0},new List<int>(){5300003,5300004},null}));
        m_kAllObject.Add(230004, new Config_Fates_Object(new object[]{230004,3,-1,"少林变节者",1,0,"shaolin",new List<int>(){0,0,0,0},new List<int>(){5300005,5300006},null}));
        m_kAllObject.Add(230005, new Config_Fates_Object(new object[]{230005,3,-1,"少林黑衣人",1,0,"shaolin",new List<int>(){0,0,0,0},new List<int>(){5300007,5300008},null}));
        m_kAllObject.Add(240001, new Config_Fates_Object(new object[]{240001,4,-1,"江南守卫",1,0,"gaibang",new List<int>(){0,0,0,0},new List<int>(){5400001},null}));
        m_kAllObject.Add(240002, new Config_Fates_Object(new object[]{240002,4,-1,"江南宵小",1,0,"gaibang",new List<int>(){0,0,0,0},new List<int>(){5400002},null}));
        m_kAllObject.Add(240003, new Config_Fates_Object(new object[]{240003,4,-1,"江南侍卫",1,0,"gaibang",new List<int>(){0,0,0,0},new List<int>(){5400003,5400004},null}));
        m_kAllObject.Add(240004, new Config_Fates_Object(new object[]{240004,4,-1,"丐帮变节者",1,0,"gaibang",new List<int>(){0,0,0,0},new List<int>(){5400005,5400006},null}));
        m_kAllObject.Add(240005, new Config_Fates_Object(new object[]{240005,4,-1,"丐帮黑衣人",1,0,"gaibang",new List<int>(){0,0,0,0},new List<int>(){5400007,5400008},null}));
        m_kAllObject.Add(250001, new Config_Fates_Object(new object[]{250001,5,-1,"岭南守卫",1,0,"dali",new List<int>(){0,0,0,0},new List<int>(){5500001},null}));
        m_kAllObject.Add(250002, new Config_Fates_Object(new object[]{250002,5,-1,"岭南宵小",1,0,"dali",new List<int>(){0,0,0,0},new List<int>(){5500002},null}));
        m_kAllObject.Add(250003, new Config_Fates_Object(new object[]{250003,5,-1,"岭南侍卫",1,0,"dali",new List<int>(){0,0,0,0},new List<int>(){5500003,5500004},null}));
        m_kAllObject.Add(250004, new Config_Fates_Object(new object[]{250004,5,-1,"大理变节者",1,0,"dali",new List<int>(){0,0,0,0},new List<int>(){5500005,5500006},null}));
        m_kAllObject.Add(250005, new Config_Fates_Object(new object[]{250005,5,-1,"大理黑衣人",1,0,"dali",new List<int>(){0,0,0,0},new List<int>(){5500007,5500008},null}));
        m_kAllObject.Add(260001, new Config_Fates_Object(new object[]{260001,6,-1,"塞北守卫",1,0,"sanren",new List<int>(){0,0,0,0},new List<int>(){5600001},null}));
        m_kAllObject.Add(260002, new Config_Fates_Object(new object[]{260002,6,-1,"塞北宵小",1,0,"sanren",new List<int>(){0,0,0,0},new List<int>(){5600002},null}));
        m_kAllObject.Add(260003, new Config_Fates_Object(new object[]{260003,6,-1,"塞北侍卫",1,0,"sanren",new List<int>(){0,0,0,0},new List<int>(){5600003,5600004},null}));
        m_kAllObject.Add(260004, new Config_Fates_Object(new object[]{260004,6,-1,"散人变节者",1,0,"sanren",new List<int>(){0,0,0,0},new List<int>(){5600005,5600006},null}));
        m_kAllObject.Add(260005, new Config_Fates_Object(new object[]{260005,6,-1,"散人黑衣人",1,0,"sanren",new List<int>(){0,0,0,0},new List<int>(){5600007,5600008},null}));
        // Last row. Its second value, 7, is outside the 1 to 6 range used by the other six-digit
        // 2x000y rows, and its list holds three values.
        m_kAllObject.Add(300001, new Config_Fates_Object(new object[]{300001,7,-1,"黑衣人本尊",1,0,"sanren",new List<int>(){0,0,0,0},new List<int>(){6000001,6000002,6000003},null}));
    }

    /// <summary>
    /// Looks up a row by id in the table built by the constructor. Get(1011) returns the row from
    /// the first Add call, while an id with no row, such as 9999, returns null, so callers must
    /// check the result before using it.
    /// </summary>
    public Config_Fates_Object Get(int kID)
    {
        Config_Fates_Object kObject = null;
        // TryGetValue returns false rather than throwing on a missing key, which lets the miss
        // case return null instead of raising KeyNotFoundException.
        if (!m_kAllObject.TryGetValue(kID, out kObject))
        {
            return null;
        }
        // Returns the same object held in the table, so every caller asking for a given id gets
        // that one shared instance.
        return kObject;
    }
}
