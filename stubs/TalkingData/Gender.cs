// Stand-in for the TalkingData analytics SDK's gender of an account.
public enum Gender
{
    UNKNOWN,
    MALE,
    FEMALE,
}
