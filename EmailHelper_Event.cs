/// <summary>
/// Event name strings for email results, each equal to its field name. They are assignable static
/// fields, not constants.
/// </summary>
public static class EmailHelper_Event
{
    public static string RltReadEmail = "RltReadEmail";
    public static string RltAcceptEmail = "RltAcceptEmail";
    public static string RltNotifyReceivedEmail = "RltNotifyReceivedEmail";
    public static string RltDeleteEmail = "RltDeleteEmail";
    public static string RltAutoDeleteEmail = "RltAutoDeleteEmail";
    public static string RltAutoAcceptEmail = "RltAutoAcceptEmail";
}
