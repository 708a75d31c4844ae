/// <summary>
/// A yes/no flag of the config tables, e.g. bRepeatTask of the task tables.
/// </summary>
public enum ConfirmType
{
    NO = 0,
}
