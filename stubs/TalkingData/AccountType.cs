// Stand-in for the TalkingData analytics SDK's account type.
public enum AccountType
{
    ANONYMOUS,
    REGISTERED,
}
