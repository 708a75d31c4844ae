/*
 * Fills the condition table once, when Instance is first read, with one
 * Config_AchievementCondition_Object per ID. Each row gives either an AchievementType with 0 in
 * the TaskType column, or a TaskType with 0 in the AchievementType column.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 成就条件: one row per condition. Columns: ID, name, AchievementType (0 for a task), TaskType,
/// parameters, reach count, reward (item ID, count pairs), tier 1 to 5, points, description.
/// IDs above 100000 are JiangHu achievements.
/// </summary>
public partial class Config_AchievementCondition
{
    static Config_AchievementCondition m_kInstance;
    public static Config_AchievementCondition Instance
    {
        get { return m_kInstance ?? (m_kInstance = new Config_AchievementCondition()); }
    }

    public Config_AchievementCondition()
    {
        // Traced: condition 1001 counts AccumulateLoginDate with the parameter list {6001}, has
        // reach count 1 and reward pair 101 × 500, and sits at tier 1 with 5 points.
        m_kAllObject.Add(1001, new Config_AchievementCondition_Object(1001, "初入江湖", (int)AchievementType.AccumulateLoginDate, 0, new List<int>() { 6001 }, 1, new List<int>() { 101, 500 }, 1, 5, "累积登录1天"));
        m_kAllObject.Add(1002, new Config_AchievementCondition_Object(1002, "常来常往", (int)AchievementType.AccumulateLoginDate, 0, new List<int>() { 6001 }, 7, new List<int>() { 102, 50 }, 2, 10, "累积登录7天"));
        // Differs from 1001 and 1002 only in its StreakLoginDate type, so its reach count of 3
        // means three days in a row, as its description says, rather than three in total.
        m_kAllObject.Add(1003, new Config_AchievementCondition_Object(1003, "日日不辍", (int)AchievementType.StreakLoginDate, 0, new List<int>() { 6001 }, 3, new List<int>() { 101, 1000 }, 2, 10, "连续登录3天"));
        m_kAllObject.Add(2001, new Config_AchievementCondition_Object(2001, "小有所成", (int)AchievementType.RoleLevel, 0, new List<int>() { 6001 }, 5, new List<int>() { 101, 1000 }, 1, 5, "等级达到5级"));
        m_kAllObject.Add(2002, new Config_AchievementCondition_Object(2002, "名动一方", (int)AchievementType.RoleLevel, 0, new List<int>() { 6001 }, 10, new List<int>() { 102, 100 }, 3, 20, "等级达到10级"));
        // A task row: AchievementType is 0 and TaskType is MatchFight_StartFight, with parameters
        // {0, 0}; 3002 uses the same task with reach count 100.
        m_kAllObject.Add(3001, new Config_AchievementCondition_Object(3001, "初试身手", 0, (int)TaskType.MatchFight_StartFight, new List<int>() { 0, 0 }, 1, new List<int>() { 101, 300 }, 1, 5, "进行1场战斗"));
        m_kAllObject.Add(3002, new Config_AchievementCondition_Object(3002, "身经百战", 0, (int)TaskType.MatchFight_StartFight, new List<int>() { 0, 0 }, 100, new List<int>() { 102, 200 }, 4, 30, "进行100场战斗"));
        m_kAllObject.Add(3003, new Config_AchievementCondition_Object(3003, "想打嘛", (int)AchievementType.ScoreRace_FightCount, 0, new List<int>() { 0 }, 1, new List<int>() { 101, 500 }, 1, 5, "至少参与一场宿敌赛"));
        // The parameter list holds 101 and 0, and the reach count of 10000 matches the total named
        // in the description.
        m_kAllObject.Add(4001, new Config_AchievementCondition_Object(4001, "积少成多", (int)AchievementType.AccumulateRewardAsset, 0, new List<int>() { 101, 0 }, 10000, new List<int>() { 102, 100 }, 3, 20, "累积获得10000铜钱"));
        // Counts AchievementPointCount up to 50; its own 50 points and tier 5 are the largest
        // values in the table.
        m_kAllObject.Add(5001, new Config_AchievementCondition_Object(5001, "功成名就", (int)AchievementType.AchievementPointCount, 0, new List<int>() { 6001 }, 50, new List<int>() { 102, 300 }, 5, 50, "成就点达到50"));
        // A task row with TaskType.LoginGame and reach count 1, rewarding the pair 105 × 20.
        m_kAllObject.Add(100001, new Config_AchievementCondition_Object(100001, "行走江湖", 0, (int)TaskType.LoginGame, new List<int>() { 0 }, 1, new List<int>() { 105, 20 }, 1, 5, "登录江湖"));
    }
}
