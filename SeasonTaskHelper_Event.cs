/*
 * Event names for season task results and progress, given as strings to broadcasts so senders and
 * listeners share them.
 */
using Protocol;

public static class SeasonTaskHelper_Event
{
    public static string RltAcceptSeasonTaskScoreReward = "RltAcceptSeasonTaskScoreReward";
    public static string RltAcceptSeasonTaskReward = "RltAcceptSeasonTaskReward";
    
    public static string SeasonTask_Complete = "SeasonTask_Complete";
    public static string SeasonTask_Update = "SeasonTask_Update";
}
