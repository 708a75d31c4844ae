/*
 * Client-side handlers for game-server replies about line-up and report settings, leaderboards,
 * skill items, lottery draws, purchases, achievements and chat. Each class is registered by its
 * MessageHandler attribute for one MessageID, and its OnReceive parses the payload into the
 * m_kMessage field before awaiting the private run method. run reads only that field, so the field
 * must be assigned first. run then changes state under UserManager.Instance, calls a helper, or
 * passes the message to listeners through EventLib.Broadcast. The leading await of
 * Task.CompletedTask completes at once, so all of run's work happens synchronously inside the
 * OnReceive call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Common;
using Google.Protobuf;
using UnityEngine;
using Protocol;

namespace AutoGen
{
[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltAutoLineUp)]
public class GameServer2Client_RltAutoLineUp : IMessageHandler
{
    /// <summary>
    /// Starts as an empty message so the field is never null; OnReceive replaces it with the parsed
    /// payload before run reads IsChoose.
    /// </summary>
    private MG_CG_RLT_AUTO_LINEUP m_kMessage = new MG_CG_RLT_AUTO_LINEUP();

    /// <summary>
    /// Applies the auto line-up choice to the stored user settings, then mirrors it onto the
    /// player's live fight entry if a fight is running.
    /// </summary>
    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // The settings update happens unconditionally, so the choice is kept even when no fight is
        // active.
        SettingHelper.ExcuteAutoLineUp(UserManager.Instance.m_kUserAsset, this.m_kMessage.IsChoose);

        FightRoleItem kFightRoleItem;
        // The conditions short-circuit left to right, so the null check on m_kFightInstance comes
        // before its dictionary is touched. A fight logic ID of 0 or less, a missing instance, or
        // no entry for the user's RoleLogicID all leave the fight state unchanged.
        if (UserManager.Instance.m_kUserAsset.m_iFightLogicID > 0 && FightManager.Instance.m_kFightInstance != null && 
            FightManager.Instance.m_kFightInstance.m_kRoleItemDict.TryGetValue(UserManager.Instance.RoleLogicID, out kFightRoleItem))
        {
            // Keeps the in-fight flag in step with the setting just saved, so the running fight
            // sees the new choice without waiting for another sync.
            kFightRoleItem.m_bAutoLineUp = this.m_kMessage.IsChoose;
        }
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        // Google.Protobuf's ParseFrom reads only count bytes starting at offset. A malformed
        // payload makes it throw, and the exception leaves OnReceive before run is reached.
        this.m_kMessage = MG_CG_RLT_AUTO_LINEUP.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }

}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltAutoOpenReport)]
public class GameServer2Client_RltAutoOpenReport : IMessageHandler
{
    private MG_CG_RLT_AUTO_OPEN_REPORT m_kMessage = new MG_CG_RLT_AUTO_OPEN_REPORT();

    /// <summary>
    /// Only writes the auto-open-report choice into the user's settings; no event is raised.
    /// </summary>
    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        SettingHelper.ExcuteAutoOpenReport(UserManager.Instance.m_kUserAsset, this.m_kMessage.IsChoose);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_AUTO_OPEN_REPORT.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltScoreRaceRank)]
public class GameServer2Client_RltScoreRaceRank : IMessageHandler
{
    private MG_CG_RLT_SCORE_RACE_RANK m_kMessage = new MG_CG_RLT_SCORE_RACE_RANK();

    /// <summary>
    /// Passes the ranking list to the rank-list UI unchanged. Sorting or trimming, if any, is left
    /// to the listener of RltScoreRaceRank.
    /// </summary>
    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        EventLib.Broadcast(UIMainRankList_Event.RltScoreRaceRank, this.m_kMessage.RoleInfoList);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_SCORE_RACE_RANK.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltWinningStreakRank)]
public class GameServer2Client_RltWinningStreakRank : IMessageHandler
{
    private MG_CG_RLT_WINNINGSTREAK_RANK m_kMessage = new MG_CG_RLT_WINNINGSTREAK_RANK();

    /// <summary>
    /// Same flow as the score-race rank, but under the winning-streak event, so a listener can tell
    /// the boards apart by event alone.
    /// </summary>
    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        EventLib.Broadcast(UIMainRankList_Event.RltWinningStreakRank, this.m_kMessage.RoleInfoList);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_WINNINGSTREAK_RANK.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltWinFirstRank)]
public class GameServer2Client_RltWinFirstRank : IMessageHandler
{
    private MG_CG_RLT_WINFIRST_RANK m_kMessage = new MG_CG_RLT_WINFIRST_RANK();

    /// <summary>
    /// Forwards the win-first ranking list to listeners of RltWinFirstRank, with no local copy kept
    /// here.
    /// </summary>
    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        EventLib.Broadcast(UIMainRankList_Event.RltWinFirstRank, this.m_kMessage.RoleInfoList);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_WINFIRST_RANK.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltJiangHuLordScoreRank)]
public class GameServer2Client_RltJiangHuLordScoreRank : IMessageHandler
{
    private MG_CG_RLT_JIANGHULORD_SCORE_RANK m_kMessage = new MG_CG_RLT_JIANGHULORD_SCORE_RANK();

    /// <summary>
    /// Forwards the lord-score ranking list to the rank-list UI event.
    /// </summary>
    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        EventLib.Broadcast(UIMainRankList_Event.RltJiangHuLordScoreRank, this.m_kMessage.RoleInfoList);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_JIANGHULORD_SCORE_RANK.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltJiangHuOccupyScoreRank)]
public class GameServer2Client_RltJiangHuOccupyScoreRank : IMessageHandler
{
    private MG_CG_RLT_JIANGHUOCCUPY_SCORE_RANK m_kMessage = new MG_CG_RLT_JIANGHUOCCUPY_SCORE_RANK();

    /// <summary>
    /// Forwards the occupy-score ranking list to the rank-list UI event; an empty list is passed
    /// through as is.
    /// </summary>
    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        EventLib.Broadcast(UIMainRankList_Event.RltJiangHuOccupyScoreRank, this.m_kMessage.RoleInfoList);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_JIANGHUOCCUPY_SCORE_RANK.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltUpdateSkillExp)]
public class GameServer2Client_RltUpdateSkillExp : IMessageHandler
{
    private MG_CG_RLT_UPDATE_SKILL_EXP m_kMessage = new MG_CG_RLT_UPDATE_SKILL_EXP();

    /// <summary>
    /// Sets the given skill item's experience from the server's Exp value through SkillItemsHelper,
    /// identified by SkillLogicID.
    /// </summary>
    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        SkillItemsHelper.ExcuteUpdateSkillItemExp(UserManager.Instance.m_kUserAsset, this.m_kMessage.SkillLogicID, this.m_kMessage.Exp);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_UPDATE_SKILL_EXP.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltUpdateSkillLevel)]
public class GameServer2Client_RltUpdateSkillLevel : IMessageHandler
{
    private MG_CG_RLT_UPDATE_SKILL_LEVEL m_kMessage = new MG_CG_RLT_UPDATE_SKILL_LEVEL();

    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // The message carries only the skill's logic ID, so the level change itself is worked out
        // inside ExcuteUpdateSkillItemLevel.
        SkillItemsHelper.ExcuteUpdateSkillItemLevel(UserManager.Instance.m_kUserAsset, this.m_kMessage.SkillLogicID);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_UPDATE_SKILL_LEVEL.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltUpdateSKillStage)]
public class GameServer2Client_RltUpdateSKillStage : IMessageHandler
{
    private MG_CG_RLT_UPDATE_SKILL_STAGE m_kMessage = new MG_CG_RLT_UPDATE_SKILL_STAGE();

    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // Passes both the skill being staged up and MatSkillLogicID, the second skill item named
        // by the message, to the helper in one call.
        SkillItemsHelper.ExcuteUpdateSkillItemStage(UserManager.Instance.m_kUserAsset, this.m_kMessage.SkillLogicID, this.m_kMessage.MatSkillLogicID);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_UPDATE_SKILL_STAGE.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltDecomposeSkill)]
public class GameServer2Client_RltDecomposeSkill : IMessageHandler
{
    private MG_CG_RLT_DECOMPOSE_SKILL m_kMessage = new MG_CG_RLT_DECOMPOSE_SKILL();

    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // Decomposes the skill item with this logic ID in the user's asset; no event follows,
        // unlike the resolve and lock handlers.
        SkillItemsHelper.ExcuteDecomposeSkillItem(UserManager.Instance.m_kUserAsset, this.m_kMessage.SkillLogicID);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_DECOMPOSE_SKILL.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltResolveSkill)]
public class GameServer2Client_RltResolveSkill : IMessageHandler
{
    private MG_CG_RLT_RESOLVE_SKILL m_kMessage = new MG_CG_RLT_RESOLVE_SKILL();

    /// <summary>
    /// Updates local state first and broadcasts afterwards, so listeners of RltResolveSkills read
    /// the asset after the resolve is applied.
    /// </summary>
    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // Passes AutoResolveType from the message with the skill logic ID; the lottery handler
        // below calls a different overload with the item itself and -1.
        SkillItemsHelper.ExcuteResolveSkillItem(UserManager.Instance.m_kUserAsset, this.m_kMessage.SkillLogicID, this.m_kMessage.AutoResolveType);

        // The whole message is broadcast, not just the ID, so listeners can read every field the
        // server sent.
        EventLib.Broadcast(UserHelper_Event.RltResolveSkills, this.m_kMessage);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_RESOLVE_SKILL.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltLockSkill)]
public class GameServer2Client_RltLockSkill : IMessageHandler
{
    private MG_CG_RLT_LOCK_SKILL m_kMessage = new MG_CG_RLT_LOCK_SKILL();

    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // IsLock is taken as given, so the same message both locks and unlocks; the helper call
        // runs before the broadcast so the UI sees the new lock state.
        SkillItemsHelper.ExcuteLockSkillItem(UserManager.Instance.m_kUserAsset, this.m_kMessage.SkillLogicID, this.m_kMessage.IsLock);

        EventLib.Broadcast(UserHelper_Event.RltLockSkill, this.m_kMessage);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_LOCK_SKILL.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltFightDataAnalyze)]
public class GameServer2Client_RltFightDataAnalyze : IMessageHandler
{
    private MG_CG_RLT_FIGHTDATA_ANALYZE m_kMessage = new MG_CG_RLT_FIGHTDATA_ANALYZE();
    /// <summary>
    /// Merges the server's fight analysis map into UserManager's dictionary, then notifies
    /// listeners.
    /// </summary>
    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // Keys in the message overwrite existing entries, and keys not in the message keep their
        // old values. For example, a stored {1:a, 2:b} and an incoming {2:c, 3:d} give {1:a, 2:c,
        // 3:d}. An empty map changes nothing but still broadcasts.
        foreach(var kPair in this.m_kMessage.FightDataAnalyze)
        {
            UserManager.Instance.m_kFightDataAnalyze[kPair.Key] = kPair.Value;
        }

        EventLib.Broadcast(UserHelper_Event.RltFightDataAnalyze, this.m_kMessage);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_FIGHTDATA_ANALYZE.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }
      
        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltLotteryDrawSkill)]
public class GameServer2Client_RltLotteryDrawSkill : IMessageHandler
{
    private MG_CG_RLT_LOTTERY_DRAW_SKILL m_kMessage = new MG_CG_RLT_LOTTERY_DRAW_SKILL();

    /// <summary>
    /// Performs the draws locally, announces the drawn items, then optionally auto-resolves the
    /// low-quality ones according to the user's settings.
    /// </summary>
    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // Collects only the items that were actually drawn, so the list handed to listeners can be
        // shorter than Count.
        List<ST_ROLE_SKILL_ITEM> kSkillItemList = new List<ST_ROLE_SKILL_ITEM>();

        // One draw per iteration, Count iterations. If Count is 10 and two draws return null,
        // eight items are broadcast; Count 0 broadcasts an empty list.
        for (int i = 0; i < this.m_kMessage.Count; i++)
        {
            // The draw is made on the client with the message's ConfigID and Count as arguments.
            ST_ROLE_SKILL_ITEM kSkillItem = LotterySkillPool.ExcuteLotteyDraw(UserManager.Instance.m_kUserAsset, this.m_kMessage.ConfigID, this.m_kMessage.Count);
            if (null != kSkillItem)
            {
                kSkillItemList.Add(kSkillItem);
            }
        }

        // Broadcast happens before auto-resolve, so listeners receive every drawn item, including
        // ones resolved a few lines later.
        EventLib.Broadcast(UserHelper_Event.RltLotteryDrawSkill, m_kMessage.ConfigID, kSkillItemList);

        // Auto-resolve runs only when the user's IsAutoResolve setting is on; otherwise the drawn
        // items are left as they are.
        if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoResolve)
        {
            foreach (ST_ROLE_SKILL_ITEM stRoleSkillItem in kSkillItemList)
            {
                // Locked items are never auto-resolved, whatever their quality.
                if (!stRoleSkillItem.IsLock)
                {
                    Config_Skill_Object kSkillObject = Config_Skill.Instance.Get(stRoleSkillItem.ConfigID);
                    // A skill ID with no config row is logged and skipped, so one bad entry does
                    // not stop the remaining items from being checked.
                    if (kSkillObject == null)
                    {
                        LoggerLib.Error($"配置错误 Config_Skill{stRoleSkillItem.ConfigID}");
                        continue;
                    }

                    // Quality at or below the user's threshold is resolved. With a threshold of 3,
                    // items of quality 2 and 3 are resolved and quality 4 is kept.
                    if (kSkillObject.iQuality <= UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.UserSetting.AutoResolveLotterySkill)
                    {
                        // Resolves only when CheckResolveSkillItem accepts the item's logic ID
                        // with arguments -1 and 1; a refusal silently keeps the item.
                        if (SkillItemsHelper.CheckResolveSkillItem(UserManager.Instance.m_kUserAsset, stRoleSkillItem.LogicID, -1, 1))
                        {
                            SkillItemsHelper.ExcuteResolveSkillItem(UserManager.Instance.m_kUserAsset, stRoleSkillItem, -1);
                        }

                    }
                }
            }
        }

    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_LOTTERY_DRAW_SKILL.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }

}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltChangeAutoResolveLotterySkill)]
public class GameServer2Client_RltChangeAutoResolveLotterySkill : IMessageHandler
{
    private MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL m_kMessage = new MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL();

    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // Stores all three auto-resolve settings from the message in one helper call; the lottery
        // handler above reads IsAutoResolve and AutoResolveLotterySkill from the user settings.
        UserHelper.ExcuteAutoResolveLotterySkill(UserManager.Instance.m_kUserAsset, this.m_kMessage.IsAutoResolve, this.m_kMessage.AutoResolveLotterySkill, this.m_kMessage.AutoResolveType);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltBuyGold)]
public class GameServer2Client_RltBuyGold : IMessageHandler
{
    private MG_CG_RLT_BUY_GOLD m_kMessage = new MG_CG_RLT_BUY_GOLD();

    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // Adds ItemCount to the asset item whose ID is AssetItemsHelper.m_iGold; the amount comes
        // from the server rather than being computed here.
        AssetItemsHelper.ExcuteAddAssetItemCount(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iGold, m_kMessage.ItemCount);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_BUY_GOLD.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltBuyDiamond)]
public class GameServer2Client_RltBuyDiamond : IMessageHandler
{
    private MG_CG_RLT_BUY_DIAMOND m_kMessage = new MG_CG_RLT_BUY_DIAMOND();

    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // StartNotify and EndNotify bracket the recharge, so asset changes made inside
        // ExecuteRecharge are grouped and reported together with the text passed to EndNotify.
        AssetItemManager.Instance.StartNotify();
        // Applies the purchased amount and the message's TickTime to the user's asset through
        // RechargeHelper.
        RechargeHelper.ExecuteRecharge(UserManager.Instance.m_kUserAsset, this.m_kMessage.ItemCount, m_kMessage.TickTime);
        // Must follow StartNotify; an exception in ExecuteRecharge would leave EndNotify uncalled,
        // since there is no try/finally.
        AssetItemManager.Instance.EndNotify("充值成功");
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_BUY_DIAMOND.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltAcceptAchieveReward)]
public class GameServer2Client_RltAcceptAchieveReward : IMessageHandler
{
    private MG_CG_RLT_ACCEPT_ACHIEVEREWARD m_kMessage = new MG_CG_RLT_ACCEPT_ACHIEVEREWARD();

    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // Applies the whole AchieveList to the user's asset before the broadcast, so listeners see
        // the accepted rewards already in place.
        AchievementHelper.ExcuteAcceptAchievement(UserManager.Instance.m_kUserAsset, this.m_kMessage.AchieveList);
        EventLib.Broadcast(AchievementHelper_Event.RltAcceptAchieveReward, m_kMessage);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_ACCEPT_ACHIEVEREWARD.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltSyncChatMessage)]
public class GameServer2Client_RltSyncChatMessage : IMessageHandler
{
    private MG_CG_RLT_SYNC_CHAT_MESSAGE m_kMessage = new MG_CG_RLT_SYNC_CHAT_MESSAGE();

    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // Each cached message goes through the same NotifyChatMessage path as a single live
        // message, in list order; an empty list does nothing.
        for (int i = 0; i < m_kMessage.ChatMessageCacheList.Count; i++)
        {
            UserManager.Instance.m_kChatAsset.NotifyChatMessage(m_kMessage.ChatMessageCacheList[i]);
        }
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_SYNC_CHAT_MESSAGE.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_NotifyChatMessage)]
public class GameServer2Client_NotifyChatMessage : IMessageHandler
{
    private MG_CG_NOTIFY_CHAT_MESSAGE m_kMessage = new MG_CG_NOTIFY_CHAT_MESSAGE();

    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;
        // Hands a single pushed chat message to the chat asset, which handles storage and display.
        UserManager.Instance.m_kChatAsset.NotifyChatMessage(m_kMessage.ChatMessage);
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_NOTIFY_CHAT_MESSAGE.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}

[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (ushort)MessageID.GameServer_2_Client_RltSendPrivateChatMessage)]
public class GameServer2Client_RltSendPrivateChatMessage : IMessageHandler
{
    private MG_CG_RLT_SEND_PRIVATE_CHAT_MESSAGE m_kMessage = new MG_CG_RLT_SEND_PRIVATE_CHAT_MESSAGE();

    private async Task run(ASession kSession)
    {
        await Task.CompletedTask;

        // The broadcast fires only when SendPrivateChatContent returns true; on false the message
        // is not announced to listeners.
        if (RelationShipHelper.SendPrivateChatContent(UserManager.Instance.m_kUserAsset, m_kMessage.ChatMessage))
        {
            // Sends only the ChatMessage field rather than the whole reply, unlike the resolve and
            // lock handlers.
            EventLib.Broadcast(RelationShipHelper_Event.RltSendPrivateChatMessage, m_kMessage.ChatMessage);
        }
    }

    public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
    {
        this.m_kMessage = MG_CG_RLT_SEND_PRIVATE_CHAT_MESSAGE.Parser.ParseFrom(messageBytes, offset, count);
        if (null == this.m_kMessage)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        await run(kSession);
    }
}



}
