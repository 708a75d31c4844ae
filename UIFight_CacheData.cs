/*
 * Caches one fighter's state for the fight: current HP, coin income values, win and lose streaks
 * and round counts. It is seeded from either a live FightRoleItem or a FightRecordRoleItem. The
 * instance members combine these values into the coins gained in a round: base coin, interest, win
 * bonus and streak bonuses. The static helpers look a fighter up in UIFight.m_kPlayerCacheData by
 * logic id and fall back to the item's own value when no entry exists.
 */
using System;

/// <summary>
/// The player's info when fighting.
/// </summary>
public class UIFight_CacheData
{
    public bool m_bPlayingFightAnim;
    public float m_iCurrentHp;
    public int m_iRoundAddCoin;
    public int m_iWinAddCoin;
    public int m_iWinningStreak;// Successive victory count.
    public int m_iLosingStreak;
    public int m_iWinRound;
    public int m_iLoseRound;

    public UIFight_CacheData(FightRoleItem kFightRoleItem) { Init(kFightRoleItem); }
    public UIFight_CacheData(FightRecordRoleItem kFightRecordRoleItem) { Init(kFightRecordRoleItem); }

    public void Init(FightRoleItem kFightRoleItem)
    {
        m_bPlayingFightAnim = false;
        // Seeding from a live item starts HP at max HP, not at the item's current HP, whereas the
        // record overload below takes the remaining HP.
        m_iCurrentHp = kFightRoleItem.m_iMaxHP;
        m_iRoundAddCoin = kFightRoleItem.m_iRoundAddCoin;
        m_iWinAddCoin = kFightRoleItem.m_iWinAddCoin;
        m_iWinningStreak = kFightRoleItem.m_iWinningStreak;
        m_iLosingStreak = kFightRoleItem.m_iLosingStreak;
        m_iWinRound = kFightRoleItem.m_iWinRound;
        m_iLoseRound = kFightRoleItem.m_iLoseRound;
    }

    public void Init(FightRecordRoleItem kFightRecordRoleItem)
    {
        m_bPlayingFightAnim = false;
        m_iCurrentHp = kFightRecordRoleItem.m_kRemainHp;
        m_iRoundAddCoin = kFightRecordRoleItem.m_iRoundAddCoin;
        m_iWinAddCoin = kFightRecordRoleItem.m_iWinAddCoin;
        m_iWinningStreak = kFightRecordRoleItem.m_iWinningStreak;
        m_iLosingStreak = kFightRecordRoleItem.m_iLosingStreak;
        m_iWinRound = kFightRecordRoleItem.m_iWinRound;
        m_iLoseRound = kFightRecordRoleItem.m_iLoseRound;
    }

    #region Coin add

    ///<summary>The coin added of lose streak</summary>
    public int CoinLoseStreak
    {
        get
        {
            // The bonus starts only after two in a row: a streak of 5 gives 3 * ROUND_STREAK_COIN,
            // and a streak of 2 or less gives 0. The result is capped at STREAK_MAX_COIN.
            int iCoin = m_iLosingStreak > 2 ? (m_iLosingStreak - 2) * FightConfig.ROUND_STREAK_COIN : 0;
            return Math.Min(FightConfig.STREAK_MAX_COIN, iCoin);
        }
    }

    ///<summary>The coin added of win streak</summary>
    public int CoinWinStreak
    {
        get
        {
            int iCoin = m_iWinningStreak > 2 ? (m_iWinningStreak - 2) * FightConfig.ROUND_STREAK_COIN : 0;
            return Math.Min(FightConfig.STREAK_MAX_COIN, iCoin);
        }
    }

    /// <summary>
    /// The coin added when interest(i.e., 10% coin added every round).
    /// </summary>
    public int CoinInterest(int iCurrentCoin)
    {
        // The cast truncates, so 25 coins gives 2.5f, which becomes 2. The interest is then capped
        // at INTEREST_MAX_COIN.
        return Math.Min(FightConfig.INTEREST_MAX_COIN, (int)(iCurrentCoin * 0.1f));
    }

    ///<summary>The coin added when winning.</summary>
    public int WinAddCoin
    {
        get
        {
            // The win bonus is withheld while a fight animation is still playing, so the total
            // shown does not count it until m_bPlayingFightAnim is cleared.
            if (m_iWinningStreak <= 0 || m_bPlayingFightAnim)
                return 0;
            return m_iWinAddCoin;
        }
    }

    ///<summary>The total coin added.</summary>
    public int TotalCoin(int iCurrentCoin)
    {
        // Both streak bonuses are always added, and each is zero until its streak exceeds 2.
        return m_iRoundAddCoin + CoinInterest(iCurrentCoin) + WinAddCoin + CoinLoseStreak + CoinWinStreak;
    }
    #endregion

    #region Static

    /// <summary>
    /// Current hp.
    /// </summary>
    public static float GetCacheCurrentHP(FightRoleItem kFightRoleItem)
    {
        UIFight_CacheData kCacheData;
        float fTemp;
        // A cached entry takes precedence over the HP stored on the item. Live items are keyed by
        // m_iLogicID, while records use m_iRoleLogicID.
        if (!UIFight.m_kPlayerCacheData.TryGetValue(kFightRoleItem.m_iLogicID, out kCacheData))
            fTemp = kFightRoleItem.m_iCurrentHP;
        else
            fTemp = kCacheData.m_iCurrentHp;
        return fTemp;
    }

    /// <summary>
    /// Current hp.
    /// </summary>
    public static float GetCacheCurrentHP(FightRecordRoleItem kFightRecordItem)
    {
        UIFight_CacheData kCacheData;
        float fTemp;
        if (!UIFight.m_kPlayerCacheData.TryGetValue(kFightRecordItem.m_iRoleLogicID, out kCacheData))
            fTemp = kFightRecordItem.m_kRemainHp;
        else
            fTemp = kCacheData.m_iCurrentHp;
        return fTemp;
    }

    /// <summary>
    /// Current winning streak.
    /// </summary>
    public static int GetCacheWinningStreak(FightRecordRoleItem kFightRecordItem)
    {
        UIFight_CacheData kCacheData;
        int iTemp = 0;
        if (!UIFight.m_kPlayerCacheData.TryGetValue(kFightRecordItem.m_iRoleLogicID, out kCacheData))
            iTemp = kFightRecordItem.m_iWinningStreak;
        else
            iTemp = kCacheData.m_iWinningStreak;
        return iTemp;
    }
    #endregion // End of static
}
