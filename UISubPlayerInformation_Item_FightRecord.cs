/*
 * Shows one fight record row. SetBaseInfo fills the mode, rank and time texts, rebuilds the lineup
 * skill icons and the active fate badges, and binds the playback and detail buttons. Both buttons
 * need the full fight record from UserManager's shared cache, keyed by m_kFightLogicID; when it is
 * absent, they send a fight record request to the game server and set a pending flag. Start
 * subscribes to the CacheFightRecord event, whose handler stores the arriving record in the cache
 * and re-runs whichever click was pending. End unsubscribes and clears the button listeners.
 */
using Common;
using Protocol;
using System;
using UnityEngine;
using UnityEngine.UI;

public class UISubPlayerInformation_Item_FightRecord : UISubBase
{
    GameObject m_kPanel_SkillRoot;
    Button m_kButton_Playback;//重玩一遍
    Button m_kButton_FightHistory;//详细战报查看

    /// <summary>
    /// Key into UserManager's fight record cache and the id sent in fight record requests;
    /// SetBaseInfo sets it from each record.
    /// </summary>
    public long m_kFightLogicID = 0;//战斗总表查询id

    /// <summary>
    /// Pending flags are set when a click had to request data; the event handler clears each one
    /// before re-running its click.
    /// </summary>
    bool m_bNeedPlayback = false;
    bool m_bNeedOpenDetailPanel = false;
    ST_ROLE_FIGHT_RECORD_ITEM m_kFightBaseRecord;
    //出战阵容技能
    private SkillInfoAdapter m_kRoleSkillRecordInfo = new SkillInfoAdapter();

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kPanel_SkillRoot = m_kRcScript.Get("Panel_SkillRoot");

        m_kButton_Playback = m_kRcScript.Get("Button_Playback").transform.GetComponent<Button>();
        m_kButton_FightHistory = m_kRcScript.Get("Button_FightHistory").GetComponent<Button>();

        // The subscription lasts until End, and every row item receives every CacheFightRecord
        // event.
        EventLib.AddListener<long, ST_FIGHT_RECORD_DETAILED_DATA>(UserManager_Event.CacheFightRecord, onEventCallback_ReceiveFightRecord);
    }

    void onEventCallback_ReceiveFightRecord(long kFightLogicId, ST_FIGHT_RECORD_DETAILED_DATA kFightRecordInfo)
    {
        // Adds or overwrites, so a repeated reply for the same fight replaces the cached record
        // instead of throwing on a duplicate key.
        if (UserManager.Instance.m_kFightRecordCacheDic.ContainsKey(kFightLogicId) == true)
        {
            UserManager.Instance.m_kFightRecordCacheDic[kFightLogicId] = kFightRecordInfo;
        }
        else
        {
            UserManager.Instance.m_kFightRecordCacheDic.Add(kFightLogicId, kFightRecordInfo);
        }
        // kFightLogicId is not compared with m_kFightLogicID here. The re-run click looks up its
        // own id, and if that id is still missing it sends a new request and sets the flag again.
        if (m_bNeedPlayback == true)
        {
            // The flag is cleared before the call so that the click handler can set it again if it
            // has to request.
            m_bNeedPlayback = false;
            OnClickButtonPlayback();
        }
        if (m_bNeedOpenDetailPanel == true)
        {
            m_bNeedOpenDetailPanel = false;
            OnClickButtonDetail();
        }        
    }

    void AddButtonListener()
    {
        // Removing first keeps one listener per button, even though SetBaseInfo runs each time a
        // row is shown.
        m_kButton_Playback.onClick.RemoveAllListeners();
        m_kButton_Playback.onClick.AddListener(OnClickButtonPlayback);

        m_kButton_FightHistory.onClick.RemoveAllListeners();
        m_kButton_FightHistory.onClick.AddListener(OnClickButtonDetail);
    }

    public void SetBaseInfo(ST_ROLE_FIGHT_RECORD_ITEM kFightBaseRecord)
    {
        AddButtonListener();

        m_kFightBaseRecord = kFightBaseRecord;

        m_kFightLogicID = m_kFightBaseRecord.FightLogicID;
        // TimerManager converts TickTime, and the result is formatted below as year, month, day
        // and 24-hour time.
        DateTime time = TimerManager.TickToDataTime(m_kFightBaseRecord.TickTime);

        m_kRcScript.Get("Text_Mode").transform.GetComponent<Text>().text = GetFightType(m_kFightBaseRecord.FightConfigID);
        m_kRcScript.Get("Text_Ranking").transform.GetComponent<Text>().text = m_kFightBaseRecord.Rank.ToString();
        m_kRcScript.Get("Text_DateAndTime").transform.GetComponent<Text>().text = time.ToString("yyyy年MM月dd日  HH:mm:ss");

        // Init takes the record's skill list; DisplayLineUpSkill and DisplayFate then read the
        // adapter's lineup list and fate dictionaries.
        m_kRoleSkillRecordInfo.Init(m_kFightBaseRecord.SkillRecordList);
        DisplayLineUpSkill();
        DisplayFate();
    }
    /// <summary>
    /// Returns the label for the battlefield's iType. It returns an empty string and logs an error
    /// when the config is missing or the type is neither ScoreRace nor Recreation.
    /// </summary>
    string GetFightType(int iBattleFieldID)
    {
        var config = Config_BattleFields.Instance.Get(iBattleFieldID);
        if (config == null)
        {
            LoggerLib.Error($"配置缺失 Config_BattleFields{iBattleFieldID}");
            return "";
        }
        var type = (FIGHT_TYPE)config.iType;
        switch (type)
        {
            case FIGHT_TYPE.ScoreRace:
                {
                    return "排位模式";
                }
            case FIGHT_TYPE.Recreation:
                {
                    return "休闲模式";
                }
            default:
                {
                    LoggerLib.Error($"不存在的配置模式 {iBattleFieldID}");
                    return "";
                }
        }

    }
    //重玩
    void OnClickButtonPlayback()
    {
        // With the record cached, the current game state is ended before switching to
        // FightPlayBack, and the new state is started with that record.
        if (UserManager.Instance.m_kFightRecordCacheDic.ContainsKey(m_kFightLogicID))
        {
            GameManager.Instance.m_kGameState.End();

            var kFightRecordInfo = UserManager.Instance.m_kFightRecordCacheDic[m_kFightLogicID];
            GameStateBase newGameState = GameManager.Instance.ChangeGameState(GAME_STATE.FightPlayBack, true);
            // ChangeGameState can return null, in which case no playback starts.
            if (newGameState != null)
            {
                ((GameStateFightPlayBack)newGameState).Start(kFightRecordInfo);
            }
        }
        else
        {
            ST_FIGHT_RECORD_DETAILED_DATA kFightRecordInfo = null;
            if (UserManager.Instance.m_kFightRecordCacheDic.TryGetValue(m_kFightLogicID, out kFightRecordInfo) == true)
            {

            }
            else
            {
                //请求回放数据
                AutoGen.Client2GameServer_ReqFightRecord_Sender netSend = new AutoGen.Client2GameServer_ReqFightRecord_Sender();
                // The request carries only the fight id; the reply arrives through the
                // CacheFightRecord event handled above.
                netSend.m_kMessage.FightLogicID = m_kFightLogicID;
                netSend.Send(NetHelper.GetGameServerSession);
                m_bNeedPlayback = true;
            }
        }
    }

    void OnClickButtonDetail()
    {
        if (UserManager.Instance.m_kFightRecordCacheDic.ContainsKey(m_kFightLogicID))
        {
            var kFightRecordInfo = UserManager.Instance.m_kFightRecordCacheDic[m_kFightLogicID];
            // Opens the fight account UI on the normal layout with the cached record.
            UIManager.Instance.CreateUI<UIPlayerFightAccount>(UI_LAYOUT.Normal, kFightRecordInfo);
        }
        else
        {
            ST_FIGHT_RECORD_DETAILED_DATA kFightRecordInfo = null;
            if (UserManager.Instance.m_kFightRecordCacheDic.TryGetValue(m_kFightLogicID, out kFightRecordInfo) == true)
            {
                //数据已拉取过
            }
            else
            {
                //数据未拉取，请求拉取数据
                AutoGen.Client2GameServer_ReqFightRecord_Sender netSend = new AutoGen.Client2GameServer_ReqFightRecord_Sender();
                netSend.m_kMessage.FightLogicID = m_kFightLogicID;
                netSend.Send(NetHelper.GetGameServerSession);
                // The event handler opens the panel once the requested record arrives.
                m_bNeedOpenDetailPanel = true;
            }
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kButton_Playback.onClick.RemoveAllListeners();
        m_kButton_FightHistory.onClick.RemoveAllListeners();

        EventLib.RemoveListener<long, ST_FIGHT_RECORD_DETAILED_DATA>(UserManager_Event.CacheFightRecord, onEventCallback_ReceiveFightRecord);
    }

    /// <summary>
    /// Rebuilds the skill icons under Panel_SkillRoot from scratch: the children are cleared, the
    /// adapter's lineup list is sorted, and each skill gets a pooled UISubCommonSkillItem.
    /// </summary>
    private void DisplayLineUpSkill()
    {
        var goAllSkill = m_kPanel_SkillRoot;
        UIManager.ClearChildren(goAllSkill);
        m_kRoleSkillRecordInfo.SkillItemSort();
        foreach (var skillInfo in m_kRoleSkillRecordInfo.m_kLineUpSkillItemList)
        {
            GameObject infoItem = ObjectPool.Instance.Fetch("UISubCommonSkillItem", "uiprefab");
            infoItem.transform.SetParent(goAllSkill.transform, false);
            ReferenceCollector rc = infoItem.GetComponent<ReferenceCollector>();
            //icon
            rc.Get("Image_SkillIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(skillInfo.SkillSmallModel + "_Level" + skillInfo.StartLevel.ToString(), "DynUI_Utility");
            //lv

            rc.Get("Text_Level").GetComponent<Text>().text = string.Format("{0}级", skillInfo.SkillLevel);
            //星星等级
            Color starColor = UILib.GetSkillStarColorByQuality(skillInfo.m_kSkillObject.iQuality);
            // Child 0 of the star panel is a base star shown only at stage 0. Children 1 and up
            // are lit when their index is at most SkillStage; for example, stage 2 with five
            // children hides child 0, shows 1 and 2, and hides 3 and 4.
            Transform startTransform = rc.Get("Panel_Star").transform;
            //白色的底星
            startTransform.GetChild(0).gameObject.SetActive(skillInfo.SkillStage == 0);
            startTransform.GetChild(0).GetComponent<Image>().color = starColor;
            //亮起来的+1星
            for (int i = 1; i < startTransform.childCount; ++i)
            {
                startTransform.GetChild(i).gameObject.SetActive(i <= skillInfo.SkillStage);
                startTransform.GetChild(i).GetComponent<Image>().color = starColor;
            }

        }
        // Turns off the gray effect on the skill panel.
        m_kPanel_SkillRoot.GetComponent<CustomUIGrey>().isGray = false;
    }

    /// <summary>
    /// Rebuilds the fate badges under Panel_LianXieRoot, one per sect and one per way whose entry
    /// count reaches a kRequired threshold. Sect text is white and way text is dark gray.
    /// </summary>
    void DisplayFate()
    {
        var panelRecordLianXieArea = m_kRcScript.Get("Panel_LianXieRoot");
        UIManager.ClearChildren(panelRecordLianXieArea);

        foreach (var iterRecord in m_kRoleSkillRecordInfo.m_kSectFateTakeEffectDict)
        {
            int iSectID = iterRecord.Key;
            // The number of entries recorded for this sect is compared with the sect's kRequired
            // thresholds.
            int iNum = iterRecord.Value.Count;
            //获取激活卡牌名
            Config_Sects_Object sectConfig = Config_Sects.Instance.Get(iSectID);

            int iShowLianXieCount = 0;
            // Scans kRequired from the end and keeps the first value not above iNum; for example,
            // thresholds {2, 4, 6} with iNum 5 give 4, and iNum 1 gives 0.
            for (int idx = sectConfig.kRequired.Count - 1; idx >= 0; idx--)
            {
                if (sectConfig.kRequired[idx] <= iNum)
                {
                    iShowLianXieCount = sectConfig.kRequired[idx];
                    break;
                }
            }

            // A count of 0 means no threshold was reached, so no badge is created.
            if (iShowLianXieCount != 0)
            {
                GameObject goIntro = ObjectPool.Instance.Fetch("UISubFightPlayerInfo_Item_FateIcon", "uiprefab");
                goIntro.transform.SetParent(panelRecordLianXieArea.transform, false);
                Text txtShuoming = goIntro.transform.GetChild(0).GetComponent<Text>();
                // The badge text is the reached threshold followed by the sect name.
                txtShuoming.text = iShowLianXieCount.ToString() + sectConfig.kName;
                txtShuoming.color = UnityEngine.Color.white;
                goIntro.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(sectConfig.kFightReportBGIcon, "DynUI_Utility");
            }

        }

        // Applies the same threshold rule as the sect loop, using each way's config.
        foreach (var iterRecord in m_kRoleSkillRecordInfo.m_kWayFateTakeEffectDict)
        {
            int iWayID = iterRecord.Key;
            int iNum = iterRecord.Value.Count;
            //获取激活卡牌名
            Config_Ways_Object wayConfig = Config_Ways.Instance.Get(iWayID);

            int iShowLianXieCount = 0;
            for (int idx = wayConfig.kRequired.Count - 1; idx >= 0; idx--)
            {
                if (wayConfig.kRequired[idx] <= iNum)
                {
                    iShowLianXieCount = wayConfig.kRequired[idx];
                    break;
                }
            }

            if (iShowLianXieCount != 0)
            {
                GameObject goIntro = ObjectPool.Instance.Fetch("UISubFightPlayerInfo_Item_FateIcon", "uiprefab");
                goIntro.transform.SetParent(panelRecordLianXieArea.transform, false);
                Text txtShuoming = goIntro.transform.GetChild(0).GetComponent<Text>();
                txtShuoming.text = iShowLianXieCount.ToString() + wayConfig.kName;
                // Way badges differ from sect badges only in this text color.
                txtShuoming.color = UILib.HexToColor("3A3A3A");
                goIntro.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(wayConfig.kFightReportBGIcon, "DynUI_Utility");
            }

        }
        // Turns off the gray effect on the fate panel.
        panelRecordLianXieArea.GetComponent<CustomUIGrey>().isGray = false;
    }
}
