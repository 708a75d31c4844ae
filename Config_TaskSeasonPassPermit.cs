/*
 * Holds a fixed in-code table of season pass tasks keyed by ID. The table class builds every row
 * once, using the positional object-array constructor of the row class. It serves lookups through
 * a lazily created shared instance, and callers read rows through Instance.Get.
 */
using Common;
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Config_TaskSeasonPassPermit_Object
{
    //  ID
    public int iID = 0;
    //  iconPath
    public string kIcon = string.Empty;
    //  标题
    public string kTitle = string.Empty;
    //  描述
    public string kDesc = string.Empty;
    //  类型
    public int iType = 0;
    //  积分
    public int iScore = 0;
    //  数量
    public int iCount = 0;
    //  取值
    public List<int> iParams;
    /// <summary>
    /// Reward map. Every row in the table below passes null here, so readers must handle null.
    /// </summary>
    public Dictionary<int, int> kRewards;
    /// <summary>
    /// Stored as an int rather than a bool; rows below use values from 1 up to 15.
    /// </summary>
    public int bRepeatTask = 0;

    public Config_TaskSeasonPassPermit_Object()
    {

    }

    //  构造：
    public Config_TaskSeasonPassPermit_Object(params object[] kList)
    {
        // Arguments are read by position in field order: 0 ID, 1 icon, 2 title, 3 description, 4
        // type, 5 score, 6 count, 7 params, 8 rewards, 9 repeat. A null at 7 or 8 casts to null
        // without error. A null, missing or non-int value at an int slot throws and is caught
        // below.
        try
        {
            //  ID
            iID = (int)kList[0];
            //  iconPath
            kIcon = kList[1] as string;
            //  标题
            kTitle = kList[2] as string;
            //  描述
            kDesc = kList[3] as string;
            //  类型
            iType = (int)kList[4];
            //  积分
            iScore = (int)kList[5];
            //  数量
            iCount = (int)kList[6];
            //  取值
            iParams = (List<int>)kList[7];
            kRewards = (Dictionary<int, int>)kList[8];
            bRepeatTask = (int)kList[9];
        }
        catch (Exception e)
        {
            // The object is still returned after a failure: fields set before the bad argument
            // keep their values, and the rest stay at defaults. For example, a long at index 5
            // leaves iID through iType set, while iScore onward stays 0 or null.
            LoggerLib.Error("Logic Error:" + e);
        }
    }
}
public class Config_TaskSeasonPassPermit
{
    private static Config_TaskSeasonPassPermit m_kInstance = null;
    public static Config_TaskSeasonPassPermit Instance
    {
        get
        {
            // The first read builds the whole table, and later reads return that same instance.
            if (null == m_kInstance)
                m_kInstance = new Config_TaskSeasonPassPermit();

            return m_kInstance;
        }
    }

    public readonly Dictionary<int, Config_TaskSeasonPassPermit_Object> m_kAllObject = new Dictionary<int, Config_TaskSeasonPassPermit_Object>();

    public Config_TaskSeasonPassPermit()
    {
        // Each key must match its row's first argument and be unique. Add throws on a duplicate
        // key, which aborts construction and escapes the Instance getter.
        m_kAllObject.Add(1001, new Config_TaskSeasonPassPermit_Object(1001, "UITask_pic_renwu_tubiao2", "累计登陆", "累计登陆游戏5天", 1, 500, 5, null, null, 1));
        m_kAllObject.Add(1002, new Config_TaskSeasonPassPermit_Object(1002, "UITask_pic_renwu_tubiao2", "排位赛", "累计进行3局排位赛", 11, 350, 3, new List<int>() { 2, 0 }, null, 15));
        m_kAllObject.Add(1003, new Config_TaskSeasonPassPermit_Object(1003, "UITask_pic_renwu_tubiao2", "休闲赛", "累计进行3局休闲赛", 11, 300, 3, new List<int>() { 4, 0 }, null, 10));
        m_kAllObject.Add(1004, new Config_TaskSeasonPassPermit_Object(1004, "UITask_pic_renwu_tubiao2", "组队加成", "累计进行3局组队游戏", 15, 350, 3, new List<int>() { 100, 0 }, null, 10));
        m_kAllObject.Add(1005, new Config_TaskSeasonPassPermit_Object(1005, "UITask_pic_renwu_tubiao2", "稳重求胜", "累计获得3局游戏第1名", 16, 300, 3, new List<int>() { 100, 0, 1 }, null, 5));
        m_kAllObject.Add(1006, new Config_TaskSeasonPassPermit_Object(1006, "UITask_pic_renwu_tubiao2", "职位征收", "累计征收江湖职位20000铜钱", 212, 300, 20000, new List<int>() { 101 }, null, 3));
        m_kAllObject.Add(1007, new Config_TaskSeasonPassPermit_Object(1007, "UITask_pic_renwu_tubiao2", "武学分解", "累计分解获得2000武学经验", 104, 450, 2000, null, null, 3));
        m_kAllObject.Add(1008, new Config_TaskSeasonPassPermit_Object(1008, "UITask_pic_renwu_tubiao2", "高级抽卡", "累计进行15次高级抽卡", 101, 450, 15, new List<int>() { 120001, 120002, 120003, 120004, 120005, 120006, 120007 }, null, 3));
        m_kAllObject.Add(1009, new Config_TaskSeasonPassPermit_Object(1009, "UITask_pic_renwu_tubiao2", "普通抽卡", "累计进行50次普通抽卡", 101, 200, 50, new List<int>() { 1 }, null, 3));
        m_kAllObject.Add(1010, new Config_TaskSeasonPassPermit_Object(1010, "UITask_pic_renwu_tubiao2", "门派挑战", "累计进行15次门派一般挑战并获胜", 204, 400, 15, new List<int>() { 1 }, null, 2));
        m_kAllObject.Add(1011, new Config_TaskSeasonPassPermit_Object(1011, "UITask_pic_renwu_tubiao2", "职位挑战", "累计进行5次职位挑战并获胜", 213, 350, 5, new List<int>() { 1 }, null, 2));
        m_kAllObject.Add(1012, new Config_TaskSeasonPassPermit_Object(1012, "UITask_pic_renwu_tubiao2", "江湖奇遇", "累计完成5次江湖奇遇", 215, 300, 5, null, null, 1));
        m_kAllObject.Add(1013, new Config_TaskSeasonPassPermit_Object(1013, "UITask_pic_renwu_tubiao2", "升级武学", "累计升级3次武学", 106, 300, 3, null, null, 2));
        m_kAllObject.Add(1014, new Config_TaskSeasonPassPermit_Object(1014, "UITask_pic_renwu_tubiao2", "借用武学", "累计使用10次好友武学卡", 217, 200, 10, null, null, 3));
    }

    public Config_TaskSeasonPassPermit_Object Get(int kID)
    {
        Config_TaskSeasonPassPermit_Object kObj = null;
        // An absent ID returns null instead of throwing.
        if (!m_kAllObject.TryGetValue(kID, out kObj)) { return null; }
        return kObj;
    }
}
