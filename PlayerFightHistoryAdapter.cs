/*
 * Flattens a player's fight data into one shape, whether it comes from a protocol record item or
 * from a live FightRoleItem, so both can be shown the same way. Each constructor copies the scalar
 * fields, then fills the shared SkillInfoAdapter and sorts it by grade. The explicit casts just
 * call the matching constructor.
 */
using Protocol;
using UnityEngine;

public class PlayerFightHistoryAdapter
{
    public long m_iLogicID;
    public string m_kName;
    public int m_iFrameID;
    public int m_iHeadIconID;
    public int m_iRoleExp;
    public int m_iRoleLevel;
    public int m_iRank;
    public int m_iRoleRankScore;
    public int m_iCoin;
    /// <summary>
    /// Stays 0 when built from a record item, because only the FightRoleItem constructor sets it.
    /// </summary>
    public float m_iCurrentHP;
    public int m_iWinningStreak;            //连胜
    public int m_iLosingStreak;             //连败
    public int m_iWinRound;                 //赢的场次
    public int m_iLoseRound;                //输的场次
    /// <summary>
    /// Created along with the instance so both constructors can call Init on it at once. If the
    /// source skill list is empty, Init returns false and the list stays empty.
    /// </summary>
    public SkillInfoAdapter m_kRoleSkillRecordInfo = new SkillInfoAdapter();

    public PlayerFightHistoryAdapter(ST_ROLE_DETAILED_RECORD_ITEM kRecordRoleItem)
    {
        m_iLogicID = kRecordRoleItem.RoleLogicID;
        m_iFrameID = kRecordRoleItem.CharacterFrameID;
        m_iHeadIconID = kRecordRoleItem.CharacterHeadIconID;
        m_iRoleExp = kRecordRoleItem.Exp;
        m_iRoleLevel = kRecordRoleItem.Level;
        m_iRank = kRecordRoleItem.Rank;
        m_iRoleRankScore = kRecordRoleItem.RoleRankScore;
        m_kName = kRecordRoleItem.Name;
        m_iCoin = kRecordRoleItem.Coin;
        m_iWinningStreak = kRecordRoleItem.WinningStreak;
        m_iLosingStreak = kRecordRoleItem.LosingStreak;
        m_iWinRound = kRecordRoleItem.WinRound;
        m_iLoseRound = kRecordRoleItem.LoseRound;
        // Init must run before SkillItemSort, which orders only what Init put in the list, with
        // the highest grade first.
        m_kRoleSkillRecordInfo.Init(kRecordRoleItem.SkillRecordList);
        m_kRoleSkillRecordInfo.SkillItemSort();
    }

    public PlayerFightHistoryAdapter(FightRoleItem kFightRoleItem)
    {
        m_iLogicID = kFightRoleItem.m_iLogicID;
        m_iFrameID = kFightRoleItem.m_iCharFrameID;
        m_iHeadIconID = kFightRoleItem.m_iCharHeadIconID;
        m_iRoleExp = kFightRoleItem.m_kRoleExp;
        m_iRoleLevel = kFightRoleItem.m_kRoleLevel;
        m_iRank = kFightRoleItem.m_iRank;
        m_iRoleRankScore = kFightRoleItem.m_iRoleRankScore;
        m_kName = kFightRoleItem.m_kRoleName;
        m_iCoin = kFightRoleItem.m_iCoin;
        m_iWinningStreak = kFightRoleItem.m_iWinningStreak;
        m_iLosingStreak = kFightRoleItem.m_iLosingStreak;
        m_iWinRound = kFightRoleItem.m_iWinRound;
        m_iLoseRound = kFightRoleItem.m_iLoseRound;
        m_iCurrentHP = kFightRoleItem.m_iCurrentHP;
        m_kRoleSkillRecordInfo.Init(kFightRoleItem.LineUpRoleSkillItemList);
        m_kRoleSkillRecordInfo.SkillItemSort();
    }

    /// <summary>
    /// Lets callers write (PlayerFightHistoryAdapter)item instead of calling a constructor. Both
    /// casts build a new object on each call.
    /// </summary>
    public static explicit operator PlayerFightHistoryAdapter(FightRoleItem value)
    {
        return new PlayerFightHistoryAdapter(value);
    }

    public static explicit operator PlayerFightHistoryAdapter(ST_ROLE_DETAILED_RECORD_ITEM value)
    {
        return new PlayerFightHistoryAdapter(value);
    }
}
