// Stand-in for the TalkingData analytics SDK's account: keeps the account's fields in memory.
public class TDGAAccount
{
    public static TDGAAccount Current { get; private set; }

    public string AccountId { get; private set; }
    public string AccountName { get; private set; }
    public AccountType Type { get; private set; }
    public int Level { get; private set; }
    public int Age { get; private set; }
    public Gender Gender { get; private set; }
    public string GameServer { get; private set; }

    private TDGAAccount(string accountId)
    {
        AccountId = accountId;
    }

    public static TDGAAccount SetAccount(string accountId)
    {
        Current = new TDGAAccount(accountId);
        return Current;
    }

    public void SetAccountName(string accountName) { AccountName = accountName; }
    public void SetAccountType(AccountType type) { Type = type; }
    public void SetLevel(int level) { Level = level; }
    public void SetAge(int age) { Age = age; }
    public void SetGender(Gender gender) { Gender = gender; }
    public void SetGameServer(string gameServer) { GameServer = gameServer; }
}
