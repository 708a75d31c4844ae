/// <summary>
/// 江湖战报 Event
/// </summary>
public static class JiangHuReportHelper_Event
{
    /// <summary> payload: the report index </summary>
    public static string RltReadJiangHuReport = "JiangHuReportHelper_Event_RltReadJiangHuReport";

    /// <summary> payload: the report index </summary>
    public static string RltAcceptJiangHuReport = "JiangHuReportHelper_Event_RltAcceptJiangHuReport";

    public static string RltAutoReadJiangHuReport = "JiangHuReportHelper_Event_RltAutoReadJiangHuReport";

    public static string RltAutoAcceptJiangHuReport = "JiangHuReportHelper_Event_RltAutoAcceptJiangHuReport";

    /// <summary> payload: the ST_JIANGHU_REPORT_ITEM received </summary>
    public static string RltNotifyReceivedJiangHuReport = "JiangHuReportHelper_Event_RltNotifyReceivedJiangHuReport";
}
