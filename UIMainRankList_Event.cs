/// <summary>
/// Event name keys for rank list results and selection refresh; the string values are what
/// listeners match on.
/// </summary>
public static class UIMainRankList_Event
{
    public static string RltScoreRaceRank = "RltScoreRaceRank";
    public static string RltWinningStreakRank = "RltWinningStreakRank";
    public static string RltWinFirstRank = "RltWinFirstRank";
    public static string RltJiangHuLordScoreRank = "RltJiangHuLordScoreRank";
    public static string RltJiangHuOccupyScoreRank = "RltJiangHuOccupyScoreRank";

    public static string RefreshSelect = "RefreshSelect";
}
