/*
 * Holds event-name strings for daily-task reward results; each string equals its field's name.
 */
using Common;
using Protocol;
using UnityEngine;

public static class DailyTaskHelper_Event
{
    public static string RltAcceptDailyTaskScoreReward = nameof(RltAcceptDailyTaskScoreReward);
    public static string RltAcceptDailyTaskReward = nameof(RltAcceptDailyTaskReward);
}
