/// <summary>
/// Updates the career statistics in a user's role data from score-race exits, skill card gains and
/// jianghu fight reports. The methods write into kUserAsset.m_kRoleDetailedData.CareerInfo, reading
/// the score-race record list where needed, and create counter keys at zero on first use.
/// </summary>
public static class CareerHelper
{
    public static void ExcuteExitScoreRace(UserAsset kUserAsset, FightRoleItem kRoleItem, int iMaxRank)
    {
        if (kRoleItem.m_iRank == 1)
        {
            kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceWinFirstCount += 1;
        }

        // Top half counts as a win, using integer division: with iMaxRank 8, ranks 1 to 4 qualify,
        // and with 7 only ranks 1 to 3 do.
        if (kRoleItem.m_iRank <= iMaxRank / 2)
        {
            kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceMaxRankScore = System.Math.Max(kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceMaxRankScore, kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore);
            int WinStreak = 0;
            // Counts the current win streak by walking records from the end of the list backward,
            // stopping at the first record whose rank is in its battle's bottom half. Records
            // without a Config_BattleFields entry are skipped and do not break the streak.
            for (int i = kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList.Count - 1; i >= 0; i--)
            {
                var recordItem = kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList[i];
                var configBattleFieldsObject = Config_BattleFields.Instance.Get(recordItem.FightConfigID);
                if (configBattleFieldsObject == null)
                {
                    Common.LoggerLib.Error($"配置缺失 Config_BattleFields:{recordItem.FightConfigID}");
                    continue;
                }
                if(recordItem.Rank <= configBattleFieldsObject.iRoleCount / 2)
                {
                    WinStreak += 1;
                }
                else
                {
                    break;
                }
            }
            // The stored best streak only grows.
            if(WinStreak > kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceWinStreakMaxCount)
            {
                kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceWinStreakMaxCount = WinStreak;
            }
        }
        // Every exit, win or not, adds one to the count for the rank reached.
        if(!kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceRankMap.ContainsKey(kRoleItem.m_iRank))
        {
            kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceRankMap.Add(kRoleItem.m_iRank, 0);
        }
        kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceRankMap[kRoleItem.m_iRank] += 1;
    }

    public static void ExcuteExitRecreation(UserAsset kUserAsset, FightRoleItem kRoleItem, int count)
    {

    }

    public static void ExcuteGetSkillCard(UserAsset kUserAsset, int configId)
    {
        // Skill ids at or above the wood threshold are not counted.
        if (SkillItemsHelper.m_iWoodSkillConfigId <= configId) return;
        if (!kUserAsset.m_kRoleDetailedData.CareerInfo.SkillItemDict.ContainsKey(configId)) kUserAsset.m_kRoleDetailedData.CareerInfo.SkillItemDict[configId] = 0;
        kUserAsset.m_kRoleDetailedData.CareerInfo.SkillItemDict[configId]++;
    } 

    public static void ExcuteJianghuFightReport(UserAsset kUserAsset, Protocol.ST_JIANGHU_REPORT_ITEM kJiangHuReport)
    {
        // The code treats IsVictory as the attacker's result, so the defender wins when it is
        // false.
        bool isAttacker = kJiangHuReport.AttackRoleItem.LogicID == kUserAsset.m_iRoleID;
        bool iswin = false;
        if (kJiangHuReport.IsVictory && isAttacker)
        {
            iswin = true;
        }
        else if(!kJiangHuReport.IsVictory && !isAttacker)
        {
            iswin = true;
        }

        Protocol.ST_CAREER_INFO kCareer = kUserAsset.m_kRoleDetailedData.CareerInfo;
        int key = (int)kJiangHuReport.ReportType;
        // Both maps get the report-type key set to 0 even when only the other map is incremented,
        // so after a call both hold that key.
        if (!kCareer.JianghuFightMapWin.ContainsKey(key))
        {
            kCareer.JianghuFightMapWin[key] = 0;
        }
        if (iswin)
        {
            ++kCareer.JianghuFightMapWin[key];
        }

        if (!kCareer.JianghuFightMapLose.ContainsKey(key))
        {
            kCareer.JianghuFightMapLose[key] = 0;
        }
        if (!iswin)
        {
            ++kCareer.JianghuFightMapLose[key];
        }
    }
}
