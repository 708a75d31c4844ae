/*
 * Manages a role's mailbox, which is the email list inside the user's detailed role data. Emails
 * are addressed by their index in that list. Accepting an email marks it accepted first and then
 * grants its reward items and any backstage commands, so no later call grants them again.
 * Deleting, auto-deleting and trimming on arrival all accept first and then remove, so no email
 * leaves the list with its rewards unclaimed. The bulk methods walk the list from the end so that
 * removals do not shift entries not yet visited.
 */
using Protocol;

public static class EmailHelper {

    /// <summary>
    /// Upper bound on stored emails, enforced only in ReceviedEmail when a new email arrives.
    /// </summary>
    private static int m_iMaxEmailCount = 100;

    /// <summary>
    /// Returns true only when this call changes the email from unread to read. An index past the
    /// end, or an email already read, leaves the list unchanged and returns false.
    /// </summary>
    public static bool TryReadEmail(UserAsset kUserAsset, int iEmailIndex) {
        if (kUserAsset.m_kRoleDetailedData.EmailItemList.Count <= iEmailIndex) {
            return false;
        }

        if (kUserAsset.m_kRoleDetailedData.EmailItemList[iEmailIndex].IsRead) {
            return false;
        }

        kUserAsset.m_kRoleDetailedData.EmailItemList[iEmailIndex].IsRead = true;

        return true;
    }

    /// <summary>
    /// IsAccept is set before the rewards are granted, so calling again on the same index returns
    /// false and grants nothing. The email is not marked read here. Each reward entry adds Value of
    /// item Key through AssetItemsHelper.
    /// </summary>
    public static bool TryAcceptEmail(UserAsset kUserAsset, int iEmailIndex) {
        if (kUserAsset.m_kRoleDetailedData.EmailItemList.Count <= iEmailIndex) {
            return false;
        }

        ST_EMAIL_ITEM kEmailItem = kUserAsset.m_kRoleDetailedData.EmailItemList[iEmailIndex];

        if (kEmailItem.IsAccept) {
            return false;
        }

        kEmailItem.IsAccept = true;

        foreach (var reward in kEmailItem.RewardItemMap) {
            AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, reward.Key, reward.Value, false);
        }

        if (kEmailItem.BackstageCmdMap.Count > 0) {
            TryAcceptSpecialEmail(kUserAsset, kEmailItem.BackstageCmdMap);
        }

        return true;
    }

    /// <summary>
    /// Applies each backstage command, keyed by a BACKSTAGE_CMD value, with a string parameter. Any
    /// exception, such as int.Parse failing on a bad parameter, is caught and logged. Commands
    /// applied before the failure stay applied, and the rest are skipped. A `return` inside a case
    /// also ends processing of all remaining commands. Unknown keys are ignored.
    /// </summary>
    static void TryAcceptSpecialEmail(UserAsset kUserAsset, Google.Protobuf.Collections.MapField<int, string> backstageCmdMap) {
        try {
            foreach (var backstageCmd in backstageCmdMap) {
                BACKSTAGE_CMD eBackstageCmd = (BACKSTAGE_CMD)backstageCmd.Key;

                switch (eBackstageCmd) {
                    case BACKSTAGE_CMD.BcGetRoleExp:
                        UserHelper.ExcuteUpdateRoleExp(kUserAsset, int.Parse(backstageCmd.Value));
                        break;
                    // The same parsed value is added to both the Elo score and the rank score, and
                    // the career maximum follows the rank score. For example, rank 900, max 950
                    // and value 100 give rank 1000, so the max becomes 1000.
                    case BACKSTAGE_CMD.BcGetScoreExp: {
                            kUserAsset.m_kRoleDetailedData.ScoreRaceEloScroe += int.Parse(backstageCmd.Value);
                            kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore += int.Parse(backstageCmd.Value);
                            if (kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore > kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceMaxRankScore) {
                                kUserAsset.m_kRoleDetailedData.CareerInfo.ScoreRaceMaxRankScore = kUserAsset.m_kRoleDetailedData.ScoreRaceRankScore;
                            }
                        }
                        break;
                    case BACKSTAGE_CMD.BcGetAchievement: {
                            int iAchievementID = int.Parse(backstageCmd.Value);
                            // An ID of 0 means every configured achievement condition. Only items
                            // whose TickTime is still 0 are given the configured reach count and
                            // the current tick. Items already stamped keep their values.
                            if (iAchievementID == 0) {
                                //领取全部成就奖励
                                foreach (Config_AchievementCondition_Object kAchievementCondition in Config_AchievementCondition.Instance.m_kAllObject.Values) {
                                    AchievementHelper.TryGetAchievementItem(kUserAsset, kAchievementCondition.iID, out ST_ROLE_ACHIEVEMENT_ITEM kRoleAchievementItem);
                                    if (kRoleAchievementItem.TickTime == 0) {
                                        kRoleAchievementItem.ReachCount = kAchievementCondition.iReachCount;
                                        kRoleAchievementItem.TickTime = Common.TimerManager.Instance.Tick;
                                    }
                                }
                            } else {
                                Config_AchievementCondition_Object kConfig_AchievementCondition_Object = Config_AchievementCondition.Instance.Get(iAchievementID);

                                // An unknown achievement ID returns from the whole method, not
                                // just this case.
                                if (kConfig_AchievementCondition_Object == null) {
                                    return;
                                }

                                AchievementHelper.TryGetAchievementItem(kUserAsset, iAchievementID, out ST_ROLE_ACHIEVEMENT_ITEM kRoleAchievementItem);
                                if (kRoleAchievementItem.TickTime == 0) {
                                    kRoleAchievementItem.ReachCount = kConfig_AchievementCondition_Object.iReachCount;
                                    kRoleAchievementItem.TickTime = Common.TimerManager.Instance.Tick;
                                }
                            }
                            break;
                        }
                    case BACKSTAGE_CMD.BcGetSkillCard: {
                            // The parameter must be "skill|finishCount|initCount" with exactly
                            // three parts. For example, "0|5|1" applies counts 5 and 1 to every
                            // skill key in Config_Skill.
                            string[] CardParamsArray = backstageCmd.Value.Split('|');
                            if (CardParamsArray.Length != 3) {
                                return;
                            }

                            int iSkillID = int.Parse(CardParamsArray[0]);
                            int iMakeFinishCount = int.Parse(CardParamsArray[1]);
                            int iInitCount = int.Parse(CardParamsArray[2]);

                            if (iSkillID == 0) {
                                foreach (var item in Config_Skill.Instance.m_kAllObject) {
                                    SkillItemsHelper.ExcuteGatherSkillItem(kUserAsset, item.Key, iMakeFinishCount, iInitCount);
                                }
                            } else {
                                SkillItemsHelper.ExcuteGatherSkillItem(kUserAsset, iSkillID, iMakeFinishCount, iInitCount);
                            }

                            break;
                        }
                    default:
                        break;
                }
            }
        } catch (System.Exception e) {
            Common.LoggerLib.Error($"{e}");
        }
    }

    /// <summary>
    /// Any unaccepted rewards are granted by TryAcceptEmail before removal. The index must still be
    /// valid after that call, which does not change the list.
    /// </summary>
    public static bool TryDeleteEmail(UserAsset kUserAsset, int iEmailIndex) {
        if (kUserAsset.m_kRoleDetailedData.EmailItemList.Count <= iEmailIndex) {
            return false;
        }

        TryAcceptEmail(kUserAsset, iEmailIndex);

        kUserAsset.m_kRoleDetailedData.EmailItemList.RemoveAt(iEmailIndex);

        return true;
    }

    /// <summary>
    /// Marks every email of the given type read and accepted, granting the rewards of those not yet
    /// accepted. Returns true if any email changed, and false if all were already read and accepted
    /// or none match.
    /// </summary>
    public static bool TryAutoAcceptEmail(UserAsset kUserAsset, EMAIL_TYPE emailType) {
        bool bResult = false;

        var emailItemList = kUserAsset.m_kRoleDetailedData.EmailItemList;

        for (int i = emailItemList.Count - 1; i >= 0; i--) {
            ST_EMAIL_ITEM kEmailItem = emailItemList[i];

            if (kEmailItem.EmailType != emailType) {
                continue;
            }

            if (!kEmailItem.IsRead) {
                kEmailItem.IsRead = true;
                bResult = true;
            }

            if (!kEmailItem.IsAccept) {
                kEmailItem.IsAccept = true;

                bResult = true;

                foreach (var reward in kEmailItem.RewardItemMap) {
                    AssetItemsHelper.ExcuteAddAssetItemCount(kUserAsset, reward.Key, reward.Value, false);
                }

                if (kEmailItem.BackstageCmdMap.Count > 0) {
                    TryAcceptSpecialEmail(kUserAsset, kEmailItem.BackstageCmdMap);
                }
            }
        }

        return bResult;
    }

    /// <summary>
    /// Only read emails of the type are removed, and each is accepted first through TryDeleteEmail.
    /// Iterating downward keeps index i valid after each RemoveAt, because only later entries
    /// shift.
    /// </summary>
    public static bool TryAutoDeleteEmail(UserAsset kUserAsset, EMAIL_TYPE emailType) {
        bool bResult = false;

        var emailItemList = kUserAsset.m_kRoleDetailedData.EmailItemList;

        for (int i = emailItemList.Count - 1; i >= 0; i--) {
            ST_EMAIL_ITEM kEmailItem = emailItemList[i];

            if (kEmailItem.EmailType != emailType) {
                continue;
            }

            if (kEmailItem.IsRead) {
                bResult = true;
                TryDeleteEmail(kUserAsset, i);
            }
        }

        return bResult;
    }

    /// <summary>
    /// The email is added first and then the oldest entries at index 0 are accepted and dropped.
    /// For example, 100 stored plus one new gives 101, so one loop pass removes the oldest and
    /// leaves 100.
    /// </summary>
    public static void ReceviedEmail(UserAsset kUserAsset, ST_EMAIL_ITEM kEmail) {
        kUserAsset.m_kRoleDetailedData.EmailItemList.Add(kEmail);

        while (kUserAsset.m_kRoleDetailedData.EmailItemList.Count > m_iMaxEmailCount) {
            TryAcceptEmail(kUserAsset, 0);
            kUserAsset.m_kRoleDetailedData.EmailItemList.RemoveAt(0);
        }
    }
}
