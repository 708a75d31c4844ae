/*
 * Drives the main jianghu screen. Start builds each child panel from named objects in the resource
 * script, wires the buttons that open other screens, subscribes to jianghu events, focuses the map
 * and asks the game server for world info covering the cached lord points. Update passes frame
 * time to the map, minimap, chat and strength panels. End removes every subscription, dirty mark
 * and button listener added in Start and ends all child panels before base.End. The score label is
 * recomputed from role data at start and whenever an occupy-point result event arrives, and Enable
 * switches the whole screen's visibility and background music.
 */
using AutoGen;
using Common;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Protocol;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIJiangHuMain : UIBase
{
    /// <summary>
    /// Starts false, so the Enable(true) call at the end of Start passes the same-state check and
    /// actually shows the screen.
    /// </summary>
    private bool m_bEnable = false; //界面是否使能

    /// <summary>
    /// 江湖地图
    /// </summary>
    public UIJIangHuMain_Map m_kUIJIangHuMain_Map;

    private UIJIangHuMain_MiniMap m_kUIJIangHuMain_MiniMap;

    private UISubMainChat_MiniChat m_kUISubMainChat_MiniChat;

    private Common_JiangHu_Strength m_kCommon_JiangHu_Strength;

    private UISub_Common_YuFu m_kUISub_Common_YuFu;

    private UnityEngine.UI.Button m_kButton_MainMenu;

    private UnityEngine.UI.Button m_kButton_AuraField;

    private UnityEngine.UI.Button m_kButton_FightReport;

    private UnityEngine.UI.Button m_kButton_Lord;

    private Protocol.CHAT_CHANNEL m_ChatkChannel;

    private UnityEngine.UI.Button m_kButton_Adventure;

    private UnityEngine.UI.Button m_kButton_LeaseSkill;

    private Common_JiangHu_JiTui m_kCommon_JiangHu_JiTui;

    private UnityEngine.UI.Button m_kButton_BigEvent;

    private UnityEngine.UI.Button m_kButton_RankList;

    private UISub_Common_Gold m_kUISub_Common_Gold;

    private UISub_Common_Diamond m_kUISub_Common_Diamond;

    private UnityEngine.UI.Button m_kButton_Help;

    private UISubMainMenu_Task m_kUISubMainMenu_Task;

    private UnityEngine.UI.Text m_kText_LordScore;

    private UnityEngine.UI.Button m_kButton_LordScore;

    /// <summary>
    /// 界面开始
    /// </summary>
    public override void Start(params object[] p)
    {
        m_kCloseAudioName = "";
        base.Start(p);

        // Each child panel follows the same order: construct it, bind it to its named object with
        // Creator, then Start it with this screen as the parameter. End ends all nine of them.
        m_kUIJIangHuMain_Map = new UIJIangHuMain_Map();
        m_kUIJIangHuMain_Map.Creator(m_kRcScript.Get("Panel_Map"));
        m_kUIJIangHuMain_Map.Start(this);


        m_kUIJIangHuMain_MiniMap = new UIJIangHuMain_MiniMap();
        m_kUIJIangHuMain_MiniMap.Creator(m_kRcScript.Get("Panel_MiniMap"));
        m_kUIJIangHuMain_MiniMap.Start(this);

        m_kUISubMainChat_MiniChat = new UISubMainChat_MiniChat();
        m_kUISubMainChat_MiniChat.Creator(m_kRcScript.Get("UISubMainChat_MiniChat"));
        m_kUISubMainChat_MiniChat.Start(this);


        m_kCommon_JiangHu_Strength = new Common_JiangHu_Strength();
        m_kCommon_JiangHu_Strength.Creator(m_kRcScript.Get("Common_JiangHu_Strength"));
        m_kCommon_JiangHu_Strength.Start(this);


        m_kCommon_JiangHu_JiTui = new Common_JiangHu_JiTui();
        m_kCommon_JiangHu_JiTui.Creator(m_kRcScript.Get("Common_JiangHu_JiTui"));
        m_kCommon_JiangHu_JiTui.Start(this);


        m_kUISub_Common_Gold = new UISub_Common_Gold();
        m_kUISub_Common_Gold.Creator(m_kRcScript.Get("UISub_Common_Gold"));
        m_kUISub_Common_Gold.Start(this);


        m_kUISub_Common_Diamond = new UISub_Common_Diamond();
        m_kUISub_Common_Diamond.Creator(m_kRcScript.Get("UISub_Common_Diamond"));
        m_kUISub_Common_Diamond.Start(this);

        m_kUISub_Common_YuFu = new UISub_Common_YuFu();
        m_kUISub_Common_YuFu.Creator(m_kRcScript.Get("UISub_Common_YuFu"));
        m_kUISub_Common_YuFu.Start(this);


        m_kUISubMainMenu_Task = new UISubMainMenu_Task();
        m_kUISubMainMenu_Task.Creator(m_kRcScript.Get("UISubMainMenu_Task"));
        m_kUISubMainMenu_Task.Start(this);

        m_kText_LordScore = m_kRcScript.Get("Text_LordScore").GetComponent<Text>();
        // Text_LordScore holds the progress text written by Refresh_Panel_Total, and its button
        // opens the score screen.
        m_kButton_LordScore = m_kRcScript.Get("Button_LordScore").GetComponent<Button>();
        m_kButton_LordScore.onClick.AddListener(onClickButton_LordScore);

        m_kButton_MainMenu = m_kRcScript.Get("Button_MainMenu").GetComponent<Button>();
        m_kButton_MainMenu.onClick.AddListener(onClickButton_MainMenu);

        m_kButton_AuraField = m_kRcScript.Get("Button_AuraField").GetComponent<Button>();
        m_kButton_AuraField.onClick.AddListener(onClickButton_AuraField);

        m_kButton_Lord = m_kRcScript.Get("Button_Lord").GetComponent<Button>();
        m_kButton_Lord.onClick.AddListener(onClickButton_Lord);
        // The lambda is registered with the dirty-mark manager as the Lord button's check. Unlike
        // the report and adventure checks below, its first tuple element is false.
        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kButton_Lord.gameObject, () =>
        {
            return (false, AssetDirtyManager.Instance.m_iHaveJiangHuLordAsset);
        });

        m_kButton_FightReport = m_kRcScript.Get("Button_FightReport").GetComponent<UnityEngine.UI.Button>();
        m_kButton_FightReport.onClick.AddListener(onClickButton_FightReport);

        m_kButton_Adventure = m_kRcScript.Get("Button_Adventure").GetComponent<UnityEngine.UI.Button>();
        m_kButton_Adventure.onClick.AddListener(onClickButton_Adventure);

        m_kButton_LeaseSkill = m_kRcScript.Get("Button_LeaseSkill").GetComponent<UnityEngine.UI.Button>();
        m_kButton_LeaseSkill.onClick.AddListener(onClickButton_LeaseSkill);

        m_kButton_BigEvent = m_kRcScript.Get("Button_BigEvent").GetComponent<UnityEngine.UI.Button>();
        m_kButton_BigEvent.onClick.AddListener(onClickButton_BigEvent);

        m_kButton_RankList = m_kRcScript.Get("Button_RankList").GetComponent<UnityEngine.UI.Button>();
        m_kButton_RankList.onClick.AddListener(onClickButton_RankList);

        m_kButton_Help = m_kRcScript.Get("Button_Help").GetComponent<UnityEngine.UI.Button>();
        m_kButton_Help.onClick.AddListener(onClickButton_Help);

        //角色被占领的江湖据点
        EventLib.AddListener<MG_CG_RLT_OCCUPY_POINT>(JiangHuHelper_Event.RltOccupyPoint, onEventCallbackRltOccupyPoint);

        // Each subscription here needs a RemoveListener in End with the same event key and
        // handler, or the handler outlives the screen.
        EventLib.AddListener<int>(JiangHuHelper_Event.NotifyWorldTrendComplete, onEventCallback_NotifyWorldTrendComplete);
        EventLib.AddListener<MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND>>(JiangHuHelper_Event.WorldTrendDataDirty, onEventCallback_RltWorldTrend);


        // Runs after the map panel's Start above, so the map is built before it is focused.
        m_kUIJIangHuMain_Map.FocusPoint(0);

        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kButton_FightReport.gameObject, () =>
        {
            return (true, AssetDirtyManager.Instance.m_iHaveJiangHuAccount);
        });

        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kButton_Adventure.gameObject, () =>
        {
            return (true, AssetDirtyManager.Instance.m_iHaveJiangHuAdventure);
        });

        // The request asks for world trend data and lists the PointID of each entry in the lord
        // item cache. With an empty cache the list is sent empty.
        Client2GameServer_ReqJiangHuWorldInfo_Sender kSender = new Client2GameServer_ReqJiangHuWorldInfo_Sender();
        kSender.m_kMessage.IsNeedWordTrend = true;
        foreach (var kItem in UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JianghuLordItemCacheList)
        {
            kSender.m_kMessage.PointInfoList.Add(kItem.PointID);
        }

        //请求江湖世界
        kSender.Send(NetHelper.GetGameServerSession);

        // Enable(true) shows the screen and switches the background music, then
        // Refresh_Panel_Total fills the score label.
        Enable(true);
        Refresh_Panel_Total();

        // A player with no entries in JiangHuPointItemMap also gets the novice guide, opened in
        // the Normal layout.
        if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuPointItemMap.Count == 0)
        {
            UIManager.Instance.CreateUI<UIJiangHuNoviceGuide>(UI_LAYOUT.Normal);
        }
    }

    private void onClickButton_LordScore()
    {
        UIManager.Instance.CreateUI<UIJiangHuLord_Score>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// Finds the first score entry, in the config collection's enumeration order, whose iLowScore
    /// is above the current score. Example: with iLowScore values 0, 100, 200 and 500 and a score
    /// of 150, the match is 200 and the label shows 150/500, because the second number always comes
    /// from the last entry. A score of 500 or more matches nothing and shows the full text.
    /// </summary>
    private void Refresh_Panel_Total()
    {
        int iCurrentScore = JiangHuHelper.GetCurrentJiangHuPointsScore(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData);


        Config_JiangHuPointScore_Object kTargetObject = null;

        // Last() throws on an empty sequence, so the config must hold at least one entry whenever
        // this refresh runs.
        Config_JiangHuPointScore_Object kListEndObject =
            Config_JiangHuPointScore.Instance.m_kAllObject.Last().Value;

        //经过点，点入的的那个是目标，因为一个一个匹配
        foreach (var item in Config_JiangHuPointScore.Instance.m_kAllObject)
        {
            if (iCurrentScore < item.Value.iLowScore)
            {
                kTargetObject = item.Value;
                break;
            }
        }


        if (kTargetObject == null)
        {
            m_kText_LordScore.text = "满";
        }
        else
        {
            // Rich text: each number is wrapped in its own color tag.
            m_kText_LordScore.text = string.Format
                ("<color=#dafeff>{0}</color>/<color=#bfdfff>{1}</color>", iCurrentScore, kListEndObject.iLowScore);
        }
    }

    private void onClickButton_Help()
    {
        UIManager.Instance.CreateUI<UIHelpHandbook>(UI_LAYOUT.Normal,
            new object[] { UIHelpHandbook.s_UIType_JiangHu });
    }

    private void onClickButton_RankList()
    {
        UIManager.Instance.CreateUI<UIJiangHuRankList>(UI_LAYOUT.Normal);
    }

    private void onClickButton_BigEvent()
    {
        UIManager.Instance.CreateUI<UIJiangHuWorldTrend>(UI_LAYOUT.Normal);
    }

    private void onClickButton_LeaseSkill()
    {
        UIManager.Instance.CreateUI<UIJiangHuLeaseSkill>(UI_LAYOUT.Normal);
    }

    private void onClickButton_Adventure()
    {
        // On a failed check nothing is sent to the server.
        if (!JiangHuHelper.CheckAddAdventure(UserManager.Instance.m_kUserAsset, true))
        {
            return;
        }
        Client2GameServer_ReqTriggerJiangHuAdventure_Sender kSender = new Client2GameServer_ReqTriggerJiangHuAdventure_Sender();
        kSender.Send(NetHelper.GetGameServerSession);
    }



    private void onClickButton_Lord()
    {
        UIManager.Instance.CreateUI<UIJiangHuLord>(UI_LAYOUT.Normal);
    }


    private void onClickButton_FightReport()
    {
        UIManager.Instance.CreateUI<UIJiangHuAccount>(UI_LAYOUT.Normal);
    }

    private void onEventCallback_RltWorldTrend(MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND> worldTrendData)
    {
    }

    private void onEventCallback_NotifyWorldTrendComplete(int iCompleteId)
    {
        // Opens the completion screen in the Top layout and passes the completed ID as its
        // parameter.
        UIManager.Instance.CreateUI<UIJiangHuWorldTrend_Complete>(UI_LAYOUT.Top, iCompleteId);
    }

    /// <summary>
    /// 角色被占领的江湖据点
    /// </summary>
    /// <param name="kMessage"></param>
    private void onEventCallbackRltOccupyPoint(MG_CG_RLT_OCCUPY_POINT kMessage)
    {
        // An occupy result only refreshes the score label here.
        Refresh_Panel_Total();
    }

    private void onClickButton_AuraField()
    {
        UIManager.Instance.CreateUI<UIJiangHuAuraField>(UI_LAYOUT.Normal);
    }


    /// <summary>
    /// Ignores a call that asks for the current state, and any call once m_bDestory is set.
    /// Enabling stops the current track and then starts the preparation music. Disabling only hides
    /// m_kUIObject and leaves the music playing.
    /// </summary>
    internal void Enable(bool bEnable)
    {
        if (m_bEnable == bEnable)
        {
            return;
        }

        if (m_bDestory == true)
        {
            return;
        }

        if (bEnable == true)
        {
            AudioManager.Instance.StopBKMusic();
            AudioManager.Instance.PlayBKMusic("Yinyue_zhunbei1", false);
        }

        m_bEnable = bEnable;
        m_kUIObject.SetActive(bEnable);
    }

    private void onClickButton_MainMenu()
    {
        // Only sets the game state's destroy flag. This handler does not end this screen itself.
        GameManager.Instance.m_kGameState.m_bDestroy = true;
    }



    /// <summary>
    /// 界面更新
    /// </summary>
    /// <param name="dt"></param>
    public override void Update(float dt)
    {
        base.Update(dt);


        // Only these four children get per-frame updates. The gold, diamond, JiTui, YuFu and task
        // panels are not updated from here.
        m_kUIJIangHuMain_Map.Update(dt);
        m_kUIJIangHuMain_MiniMap.Update(dt);
        m_kUISubMainChat_MiniChat.Update(dt);
        m_kCommon_JiangHu_Strength.Update(dt);
    }

    /// <summary>
    /// 界面脚本结束
    /// </summary>
    public override void End()
    {
        // Teardown must mirror Start: every event, dirty mark and button listener added there is
        // removed before base.End runs. A subscription added to Start needs a matching removal
        // here.
        EventLib.RemoveListener<MG_CG_RLT_OCCUPY_POINT>(JiangHuHelper_Event.RltOccupyPoint, onEventCallbackRltOccupyPoint);


        EventLib.RemoveListener<int>(JiangHuHelper_Event.NotifyWorldTrendComplete, onEventCallback_NotifyWorldTrendComplete);
        EventLib.RemoveListener<MapField<int, ST_GAME_SERVER_JIANGHU_WORLD_TREND>>(JiangHuHelper_Event.WorldTrendDataDirty, onEventCallback_RltWorldTrend);

        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButton_FightReport.gameObject);
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButton_Adventure.gameObject);
        m_kButton_LordScore.onClick.RemoveListener(onClickButton_LordScore);
        m_kUIJIangHuMain_Map.End();
        m_kUIJIangHuMain_MiniMap.End();
        m_kUISubMainChat_MiniChat.End();
        m_kCommon_JiangHu_Strength.End();
        m_kCommon_JiangHu_JiTui.End();
        m_kUISub_Common_Gold.End();
        m_kUISub_Common_Diamond.End();
        m_kUISubMainMenu_Task.End();
        m_kUISub_Common_YuFu.End();

        m_kButton_Help.onClick.RemoveListener(onClickButton_Help);
        m_kButton_RankList.onClick.RemoveListener(onClickButton_RankList);
        m_kButton_AuraField.onClick.RemoveListener(onClickButton_AuraField);
        m_kButton_FightReport.onClick.RemoveListener(onClickButton_FightReport);
        m_kButton_MainMenu.onClick.RemoveListener(onClickButton_MainMenu);
        m_kButton_Lord.onClick.RemoveListener(onClickButton_Lord);
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButton_Lord.gameObject);
        m_kButton_Adventure.onClick.RemoveListener(onClickButton_Adventure);
        m_kButton_LeaseSkill.onClick.RemoveListener(onClickButton_LeaseSkill);
        m_kButton_BigEvent.onClick.RemoveListener(onClickButton_BigEvent);

        base.End();
    }
}
