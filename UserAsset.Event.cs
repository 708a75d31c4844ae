/// <summary>
/// Names of the user-data events as string keys, each matching its field name, shared by
/// broadcasters and subscribers.
/// </summary>
public static class UserAsset_Event
{
    public static string NormalHint = "NormalHint";
    public static string ScoreRaceRankChange = "ScoreRaceRankChange";

    public static string ExpChange = "ExpChange";
    /// <summary>
    /// 成就状态改变
    /// </summary>
    public static string UpdateAchievement = "UpdateAchievement";

    /// <summary>
    /// 成就数据更新
    /// </summary>
    public static string GatherAchievement = "GatherAchievement";
}
