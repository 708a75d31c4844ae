/*
 * Shows battle danmaku: chat lines, big emojis, skill card images from a star compose, and
 * spectator enter and leave notices scroll across the fight screen as floating items. Each event
 * handler checks its user setting and builds a rich-text title. It then creates an item under
 * Panel_Content with the current birth index and hands it to PushItem. PushItem gives the item a
 * start tick so items come out in groups of six lanes, spaced three seconds apart. Update moves
 * each item once its tick arrives and drops it when it reports destroyed. The birth index is
 * shared state: handlers read it before PushItem increments it, and Update resets it to zero when
 * the head of the newest group leaves.
 */
using System;
using System.Collections.Generic;
using Common;
using Protocol;

using UnityEngine;

//战斗飘字
public class UIFight_FloatChat : UIBase
{
    /// <summary>
    /// Live items in push order; Update removes entries once they report destroyed, and End ends
    /// and clears the rest.
    /// </summary>
    private List<UIFight_FloatChat_Item> kUIFight_FloatChat_ItemList = new List<UIFight_FloatChat_Item>();

    /// <summary>
    /// Lane count: an item's vertical lane is its birth index modulo this, and PushItem starts a
    /// new timing group every this many items.
    /// </summary>
    public const int iChanelCount = 6;

    // 当前出现一个的索引
    private int m_kBornPosIndex;

    //上一个的开始时间戳
    private long m_kStartTick;

    /// <summary>
    /// Subscribes six handlers; End removes the same six with matching type arguments, so both
    /// lists must change together.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);

        // Starts at zero so the first push takes the base start tick from the current timer.
        m_kBornPosIndex = 0;

        EventLib.AddListener<Protocol.ST_CHAT_MESSAGE_ITEM>(ChatAsset_Event.NotifyChatMessage, onEventCallBack_RltNotifyChatMessage);

        EventLib.AddListener<Protocol.MG_CG_NOTIFY_SEND_BIGEMOJI>(FightEvent.NotifyExitFightSendBigEmoji,
            onEventCallBack_NotifyExitFightSendBigEmoji);

        EventLib.AddListener<Int64, List<Int32>, Int64, Int32>(FightEvent.ComposeSkillStar, onEventCallback_ComposeCardStar);

        EventLib.AddListener<Protocol.MG_CG_NOTIFY_FIGHT_QUIZ>(FightEvent.NotifyFightQuiz, onEventCallBack_NotifyFightQuiz);

        EventLib.AddListener<Protocol.MG_CG_NOTIFY_ENTER_WATCH_FIGHT>(FightEvent.NotifyEnterWatchFight, onEventCallBack_NotifyEnterWatchFight);

        EventLib.AddListener<Protocol.MG_CG_NOTIFY_EXIT_WATCH_FIGHT>(FightEvent.NotifyExitWatchFight, onEventCallBack_NotifyExitWatchFight);
    }

    //观战者离开
    private void onEventCallBack_NotifyExitWatchFight(Protocol.MG_CG_NOTIFY_EXIT_WATCH_FIGHT kMessage)
    {
        // Spectator notices share the text danmaku setting with chat messages.
        if (LocalSave.Instance.m_kSaveData.m_kUserSetting.m_bDanMu_Text == false)
        {
            return;
        }

        string kLeaveTitleStr = "<href data=\"name=" + kMessage.Name + " color=#dad4a8\" />离开房间";
        // The item copies the current birth index before PushItem increments it, so construction
        // must come before the push.
        UIFight_FloatChat_Item kUIFight_FloatChat_Item = new UIFight_FloatChat_Item(m_kRcScript.Get("Panel_Content"), kLeaveTitleStr, m_kBornPosIndex);
        // Creator then Start, the order every handler here uses; Start reparents the item's UI
        // object under Panel_Content.
        kUIFight_FloatChat_Item.Creator("UIFight_FloatChat_Item");
        kUIFight_FloatChat_Item.Start();
        PushItem(kUIFight_FloatChat_Item);
    }

    //观战者进入
    private void onEventCallBack_NotifyEnterWatchFight(Protocol.MG_CG_NOTIFY_ENTER_WATCH_FIGHT kMessage)
    {
        if (LocalSave.Instance.m_kSaveData.m_kUserSetting.m_bDanMu_Text == false)
        {
            return;
        }

        string kEnterTitleStr = "<href data=\"name=" + kMessage.Name + " color=#dad4a8\" />进入房间";
        UIFight_FloatChat_Item kUIFight_FloatChat_Item = new UIFight_FloatChat_Item(m_kRcScript.Get("Panel_Content"), kEnterTitleStr, m_kBornPosIndex);
        kUIFight_FloatChat_Item.Creator("UIFight_FloatChat_Item");
        kUIFight_FloatChat_Item.Start();
        PushItem(kUIFight_FloatChat_Item);
    }

    //收到服务器答题结果
    private void onEventCallBack_NotifyFightQuiz(MG_CG_NOTIFY_FIGHT_QUIZ kMessage)
    {
    }

    private void onEventCallback_ComposeCardStar(long iRoleLogicId, List<int> kCostCardPosList,
        long kMainCardLogicId, int iLevel)
    {
        // Gated by its own compose setting, and shown only while the game state is a fight.
        if (LocalSave.Instance.m_kSaveData.m_kUserSetting.m_bDanMu_Hecheng == false)
        {
            return;
        }

        if ((GameManager.Instance.m_kGameState is GameStateFight) == false)
        {
            return;
        }

        try
        {
            // The indexer throws if the role id is missing; the catch logs the exception and
            // nothing is pushed.
            FightRoleItem kFightRoleItem = FightManager.Instance.m_kFightInstance.m_kRoleItemDict[iRoleLogicId];
            FightRoleSkillItem kFightRoleSkillItem = kFightRoleItem.GetSkillPointByLogicID(kMainCardLogicId, true).m_kSkillItem;

            string kTitleStr = "<href data=\"name=[战斗] color=#A14A1E\" />" + kFightRoleItem.m_kRoleName + "：";
            UIFight_FloatChat_Item kUIFight_FloatChat_Item = new UIFight_FloatChat_Item(m_kRcScript.Get("Panel_Content"), kTitleStr, m_kBornPosIndex);
            kUIFight_FloatChat_Item.Creator("UIFight_FloatChat_Item");
            kUIFight_FloatChat_Item.Start();
            // The sprite name is the skill's small model plus _Level and the star level, e.g.
            // model M at star 3 gives M_Level3, taken from the DynUI_Utility atlas.
            Sprite kSpriteCard = UIManager.Instance.GetImageSprite(kFightRoleSkillItem.SkillSmallModel + "_Level" + kFightRoleSkillItem.m_iStarLevel,
                "DynUI_Utility");
            // Half scale turns the 100 by 100 image into 50 by 50.
            kUIFight_FloatChat_Item.AddBigImage(kSpriteCard, 0.5f);

            PushItem(kUIFight_FloatChat_Item);
        }
        catch (Exception e)
        {
            LoggerLib.Error(e.ToString());
        }
    }

    private void onEventCallBack_NotifyExitFightSendBigEmoji(MG_CG_NOTIFY_SEND_BIGEMOJI kMessage)
    {
        // Big emojis use their own setting; a scale of 1.0 keeps the 100 by 100 size.
        if (LocalSave.Instance.m_kSaveData.m_kUserSetting.m_bDanMu_Emoji == false)
        {
            return;
        }

        string kTitleStr = "<href data=\"name=[战斗] color=#A14A1E\" />" + kMessage.RoleName + "：";
        UIFight_FloatChat_Item kUIFight_FloatChat_Item = new UIFight_FloatChat_Item(m_kRcScript.Get("Panel_Content"), kTitleStr, m_kBornPosIndex);
        kUIFight_FloatChat_Item.Creator("UIFight_FloatChat_Item");
        kUIFight_FloatChat_Item.Start();
        kUIFight_FloatChat_Item.AddBigEmoji(kMessage.EmojiId, 1.0f);
        PushItem(kUIFight_FloatChat_Item);
    }

    private void onEventCallBack_RltNotifyChatMessage(ST_CHAT_MESSAGE_ITEM kMessage)
    {
        if (LocalSave.Instance.m_kSaveData.m_kUserSetting.m_bDanMu_Text == false)
        {
            return;
        }

        String kTitleStr = "";
        // Only friend, team and battle channels get a tag and are shown; party and every other
        // channel return before any item is made.
        switch (kMessage.Channel)
        {
            case CHAT_CHANNEL.CcFriend:
                kTitleStr += "<href data=\"name=[好友] color=#A14A1E\" />";
                break;

            case CHAT_CHANNEL.CcTeam:
                kTitleStr += "<href data=\"name=[队伍] color=#A14A1E\" />";
                break;

            case CHAT_CHANNEL.CcBattle:
                kTitleStr += "<href data=\"name=[战斗] color=#A14A1E\" />";
                break;
            case CHAT_CHANNEL.CcParty:
                return;
            default:
                return;
        }
        // Content goes through UILib conversion before it is appended after the sender name and
        // colon.
        string kContent = UILib.ReceveChangeMessage(kMessage.Content);
        kTitleStr += "<href data=\"name=" + kMessage.SenderInfo.RoleName + " color=#dad4a8\" />:" + kContent;
        UIFight_FloatChat_Item kUIFight_FloatChat_Item = new UIFight_FloatChat_Item(m_kRcScript.Get("Panel_Content"), kTitleStr, m_kBornPosIndex);
        kUIFight_FloatChat_Item.Creator("UIFight_FloatChat_Item");
        kUIFight_FloatChat_Item.Start();
        PushItem(kUIFight_FloatChat_Item);
    }

    private void PushItem(UIFight_FloatChat_Item kUIFight_FloatChat_Item)
    {
        this.kUIFight_FloatChat_ItemList.Add(kUIFight_FloatChat_Item);
        // Index zero means a fresh run, so the base tick restarts at the current tick.
        if (m_kBornPosIndex == 0)
        {
            m_kStartTick = TimerManager.Instance.Tick; //起始时间
        }
        else if (m_kBornPosIndex % iChanelCount == 0)
        {
            // Every sixth item (index 6, 12, ...) opens a new group 3000 ticks after the previous
            // one; e.g. base T gives T+3000 for index 6 and T+6000 for index 12.
            m_kStartTick += 3 * 1000;
        }

        // Each item gets up to about a second of jitter either side of its group tick (the int
        // Range excludes 1000), so the lanes in a group don't start together.
        kUIFight_FloatChat_Item.m_kStartTick = m_kStartTick + UnityEngine.Random.Range(-1000, 1000);
        // Incremented only after the item has copied the old value.
        m_kBornPosIndex = m_kBornPosIndex + 1;
    }

    public override void Update(float dt)
    {
        base.Update(dt);

        // The loop runs backward so RemoveAt does not shift entries still to be visited.
        for (int index = kUIFight_FloatChat_ItemList.Count - 1; index >= 0; index--)
        {
            UIFight_FloatChat_Item kUIFight_FloatChat_Item = kUIFight_FloatChat_ItemList[index];
            // Items whose start tick is still ahead stay where Start placed them.
            if (kUIFight_FloatChat_Item.m_kStartTick <= TimerManager.Instance.Tick)
            {
                kUIFight_FloatChat_Item.Moving(dt);
                if (kUIFight_FloatChat_Item.m_bDestroy == true)
                {
                    //检查是否是最后一个
                    if (CheckIsLastTop(kUIFight_FloatChat_Item) == true)
                    {
                        //最后一个，清零
                        m_kBornPosIndex = 0;
                    }

                    kUIFight_FloatChat_ItemList.RemoveAt(index);
                }
            }
        }
    }

    //检查是否当前xitem是否是在最前那句话
    private bool CheckIsTop(UIFight_FloatChat_Item kUIFight_FloatChat_Item)
    {
        // Group heads are birth indexes 0, 6, 12, ...; these are also the items in lane 0.
        if (kUIFight_FloatChat_Item.m_kBornPosIndex % iChanelCount == 0)
        {
            return true;
        }

        return false;
    }

    //检查当前是否在最后一个
    private bool CheckIsLastTop(UIFight_FloatChat_Item kUIFight_FloatChat_Item)
    {
        // True only for the head of the newest group: e.g. with birth index 9, the item at 6 gives
        // 9-6=3 < 6 and resets the index, while the item at 0 gives 9 and does not.
        if (CheckIsTop(kUIFight_FloatChat_Item) == true &&
            (m_kBornPosIndex - kUIFight_FloatChat_Item.m_kBornPosIndex) < iChanelCount)
        {
            return true;
        }

        return false;
    }

    public override void End()
    {
        // Ends every item still in the list before clearing it.
        foreach (UIFight_FloatChat_Item kUIFight_FloatChat_Item in kUIFight_FloatChat_ItemList)
        {
            kUIFight_FloatChat_Item.End();
        }

        kUIFight_FloatChat_ItemList.Clear();

        EventLib.RemoveListener<Protocol.ST_CHAT_MESSAGE_ITEM>(ChatAsset_Event.NotifyChatMessage, onEventCallBack_RltNotifyChatMessage);

        EventLib.RemoveListener<Protocol.MG_CG_NOTIFY_SEND_BIGEMOJI>(FightEvent.NotifyExitFightSendBigEmoji,
            onEventCallBack_NotifyExitFightSendBigEmoji);

        EventLib.RemoveListener<Int64, List<Int32>, Int64, Int32>(FightEvent.ComposeSkillStar, onEventCallback_ComposeCardStar);

        EventLib.RemoveListener<Protocol.MG_CG_NOTIFY_FIGHT_QUIZ>(FightEvent.NotifyFightQuiz, onEventCallBack_NotifyFightQuiz);

        EventLib.RemoveListener<Protocol.MG_CG_NOTIFY_ENTER_WATCH_FIGHT>(FightEvent.NotifyEnterWatchFight, onEventCallBack_NotifyEnterWatchFight);

        EventLib.RemoveListener<Protocol.MG_CG_NOTIFY_EXIT_WATCH_FIGHT>(FightEvent.NotifyExitWatchFight, onEventCallBack_NotifyExitWatchFight);
        base.End();
    }

    internal void Init(string kContent)
    {
    }
}
