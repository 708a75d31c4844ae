/// <summary>
/// Names the event that asks the fight screen to replay a round, given its 0-based index.
/// </summary>
public static class JiangHuFightRecord_Event
{
    public static string SelectFightRecordRound = "SelectFightRecordRound";

}
