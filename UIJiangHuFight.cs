/*
 * Replays a recorded fight for one point. Start takes the point id from p[0], looks up its config,
 * builds a UIFight_Scene with that point's battle skin and spawns JiangHuManager's stored
 * animation. It then builds one list item per recorded round and, because no round has been shown
 * yet, asks the first item to play. Picking a round, whether through the SelectFightRecordRound
 * event or an item, sets the current record and its 1-based round number. It also starts the
 * scene's playback, sets the title and rebuilds the fate buff icons for both sides. Update drives
 * the scene's check every frame, and closing also stops the manager's playback and re-enables the
 * account screen.
 */
using AutoGen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Common;
using System;

public class UIJiangHuFight : UIBase
{
    private Button m_kButton_Close;
    public GameObject m_kLeftPlayerInfo;
    public GameObject m_kRightPlayerInfo;
    public GameObject m_kUISub_FateAndPlayer_Root;

    private Text m_kText_Title;

    public GameObject m_kUIFight_SceneRoot;
    private UIFight_Scene m_kUIFight_Scene;
    private long m_iRolelogicID;

    public GameObject kPanel_SafeArea { get { return m_kRcScript.Get("Panel_SafeArea"); } }
    public List<UISubBuffStats> kUiSubList = new List<UISubBuffStats>();

    private GameObject m_kButtonFightReport;

    /// <summary>
    /// Round currently shown, set only by PlayAnim_ActionFight; DispPlayBuff, GetCurrenRoleItem and
    /// the report button all read it, so they need a round to have been played first.
    /// </summary>
    private FightRecordRoundItem m_kCurrenRecord;
    /// <summary>
    /// 1-based number of the shown round, so list index 2 gives 3; it stays 0 until the first round
    /// plays, which RefreshRecordList uses to decide whether to auto-play.
    /// </summary>
    private int m_iFightRound;
    private List<UISub_FightRecordItem> m_kUISubFightRecordItemList = new List<UISub_FightRecordItem>();
    private GameObject m_kButton_RecordList;
    /// <summary>
    /// Starts false; Start toggles it once, so the record list opens visible.
    /// </summary>
    private bool m_bOpenRecordList = false;
    private GameObject m_kButton_RecordList_Hide;

    
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        m_kCloseAudioName = "";
        base.Start(p);
        AudioManager.Instance.PlayBKMusic("Yinyue_zhandou2");//播放背景音乐
        m_kButton_Close = m_kRcScript.Get("Button_Close").GetComponent<Button > ();
        m_kButton_Close.onClick.AddListener(onClickButton_Close);
        m_kButtonFightReport = m_kRcScript.Get("Button_FightReport");
        m_kButtonFightReport.GetComponent<Button>().onClick.AddListener(onClickButtonFightReport);

        m_kButton_RecordList = m_kRcScript.Get("Button_RecordList");
        m_kButton_RecordList.GetComponent<Button>().onClick.AddListener(onClickButton_RecordList);

        m_kButton_RecordList_Hide = m_kRcScript.Get("Button_RecordList_Hide");
        m_kButton_RecordList_Hide.GetComponent<Button>().onClick.AddListener(onClickButton_RecordList);

        m_kLeftPlayerInfo = m_kRcScript.Get("Panel_PlayerInfoLeft");
        m_kLeftPlayerInfo.GetComponent<ReferenceCollector>();

        m_kRightPlayerInfo = m_kRcScript.Get("Panel_PlayerInfoRight");
        m_kUISub_FateAndPlayer_Root = m_kRcScript.Get("UISub_FateAndPlayer_Root");
        m_kText_Title = m_kRcScript.Get("Text_Title").GetComponent<Text>();

        m_kUIFight_SceneRoot = m_kRcScript.Get("UIFight_SceneRoot");
        // Returns leftover scene objects to the pool before building a new scene; the loop ends
        // only if Recycle takes each child out of this root, since it always reads child 0.
        while (m_kUIFight_SceneRoot.transform.childCount > 0)
        {
            ObjectPool.Instance.Recycle(m_kUIFight_SceneRoot.transform.GetChild(0).gameObject);
        }
        // p[0] must be a boxed int point id, or the cast throws.
        int _iPointId = (int)p[0];

        Config_JiangHuPoint_Object _kConfig_JiangHuPoint_Object = Config_JiangHuPoint.Instance.Get(_iPointId);
        // With no config the method stops here, leaving the scene null and no listeners added;
        // Update and End reach the scene through null-conditional calls.
        if (_kConfig_JiangHuPoint_Object == null)
        {
            LoggerLib.Error($"配置缺失 Config_JiangHuPoint: {_iPointId}");
            return;
        }

        m_kUIFight_Scene = new UIFight_Scene(m_kUIObject, m_kLeftPlayerInfo, m_kRightPlayerInfo,
            m_kUIFight_SceneRoot, FightConfig.MIRROR_ROLE_ID, _kConfig_JiangHuPoint_Object.iBattleSkinID);
        m_kUIFight_Scene.Creator("UIFight_Scene");
        m_kUIFight_Scene.Start();

        m_kUIFight_Scene.SpawnJiangHuFightAnimation(JiangHuManager.Instance.m_kJiangHuAnimation);

        m_kRcScript.Get("Panel_Waite").SetActive(false);

        //-------------Event
        EventLib.AddListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);
        EventLib.AddListener<int>(JiangHuFightRecord_Event.SelectFightRecordRound, onEventCallBack_SelectRound);
        // Flips the flag from false to true, so the record panel shows and the open button's
        // parent hides.
        OpendOrHidePanel();
        // Runs after the listeners are added, so the first round's auto-play can reach
        // onEventCallBack_SelectRound if the item raises the event.
        RefreshRecordList();

    }

    //记录界面
    private void onClickButton_RecordList()
    {
        OpendOrHidePanel();
    }
    private void OpendOrHidePanel()
    {
        // Both the open and the hide button call this; the open button's parent and the panel
        // always take opposite visibility.
        m_bOpenRecordList = !m_bOpenRecordList;
        m_kButton_RecordList.transform.parent.gameObject.SetActive(!m_bOpenRecordList);
        m_kRcScript.Get("Panel_RecordList").SetActive(m_bOpenRecordList);
    }
    private void onEventCallBack_SelectRound(int iIndex)
    {
        PlayAnim_ActionFight(iIndex);
    }
    private void RefreshRecordList()
    {
        // Old items are ended and dropped first, so a second call doesn't stack duplicates under
        // RecordContent.
        for (int i = 0; i < m_kUISubFightRecordItemList.Count; i++)
        {
            m_kUISubFightRecordItemList[i].End();
        }
        m_kUISubFightRecordItemList.Clear();

        for (int i = 0; i < JiangHuManager.Instance.m_kJiangHuFightRecord.FightRecordRoundItemList.Count; i++)
        {
            FightRecordRoundItem _kFightRecordRoundItem = JiangHuManager.Instance.m_kJiangHuFightRecord.FightRecordRoundItemList[i];
            // Each item gets its 0-based position, the same index that PlayAnim_ActionFight later
            // uses to fetch the round.
            UISub_FightRecordItem _uISub_FightRecordItem = new UISub_FightRecordItem(this, _kFightRecordRoundItem, i);
            _uISub_FightRecordItem.Creator("UISub_FightRecordItem");
            _uISub_FightRecordItem.Start(m_kRcScript.Get("RecordContent"));
            m_kUISubFightRecordItemList.Add(_uISub_FightRecordItem);
        }
        // Scrolls the horizontal list back to its left end after rebuilding.
        m_kRcScript.Get("ScrollView_RecordList").GetComponent<ScrollRect>().horizontalNormalizedPosition = 0;

        // Auto-plays only when no round has been shown yet, so a rebuild during viewing keeps the
        // current round.
        if (m_iFightRound == 0)
        {
            m_kUISubFightRecordItemList[0].onClickPlayAnim_actionFight();
        }
    }

    public override void End()
    {       
        // Listeners are removed before the scene and sub-UIs end, so no selection or animation-end
        // callback reaches parts being torn down.
        EventLib.RemoveListener<int>(JiangHuFightRecord_Event.SelectFightRecordRound, onEventCallBack_SelectRound);
        EventLib.RemoveListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);

        m_kButton_Close.onClick.RemoveListener(onClickButton_Close);
        m_kButton_RecordList_Hide.GetComponent<Button>().onClick.RemoveListener(onClickButton_RecordList);
        m_kButton_RecordList.GetComponent<Button>().onClick.RemoveListener(onClickButton_RecordList);
        m_kButtonFightReport.GetComponent<Button>().onClick.RemoveListener(onClickButtonFightReport);

        m_kUIFight_Scene?.End();
        foreach (UISubBuffStats _kUISubBuffStats in kUiSubList)
        {
            _kUISubBuffStats.End();
        }
        kUiSubList.Clear();

        for (int i = 0; i < m_kUISubFightRecordItemList.Count; i++)
        {
            m_kUISubFightRecordItemList[i].End();
        }
        m_kUISubFightRecordItemList.Clear();

        base.End();
    }

    private void onClickButton_Close()
    {
        // The screen ends first, then the manager stops the record playback, then the account
        // screen is shown again.
        End();
        JiangHuManager.Instance.EndPlayRecord();
        // The reports' list, hidden while its fight was shown, comes back.
        UIManager.Instance.GetSingleUI<UIJiangHuAccount>().Enable(true);
    }

    private void PlayAnim_ActionFight(int iIndex)
    {
        // An index with no round leaves the current record, title and buffs unchanged.
        FightRecordRoundItem _kFightRecordRoundItem = JiangHuManager.Instance.m_kJiangHuFightRecord.GetFightRecordRoundItem(iIndex);
        if (_kFightRecordRoundItem == null)
        {
            return;
        }
        m_kCurrenRecord = _kFightRecordRoundItem;
        // Converts the 0-based index to the round number shown in the title and passed to the
        // report.
        m_iFightRound = iIndex + 1;
        m_kUIFight_Scene.PlayJiangHuAnim_Start(m_kCurrenRecord);
        m_kText_Title.text = "第" + UILib.NumberToChinese(m_iFightRound) + "轮";

        DispPlayBuff();
    }

    public void DispPlayBuff()
    {
        // Only two sides exist, so with more than two roles it logs and keeps the previous icons.
        if (m_kCurrenRecord.m_kRoleItemDic.Count > 2)
        {
            Debug.LogError("数据异常");
            return;
        }

        foreach (UISubBuffStats _kUISubBuffStats in kUiSubList)
        {
            _kUISubBuffStats.End();
        }
        kUiSubList.Clear();

        // The first role in the dictionary's enumeration order goes to the left grid and every
        // later one to the right.
        bool _bIsLeft = true;
        foreach (FightRecordRoleItem _info in m_kCurrenRecord.m_kRoleItemDic.Values)
        {
            if (_bIsLeft)
            {
                RefreshFateBuff(_info, _bIsLeft);
                _bIsLeft = false;
            }
            else
            {
                RefreshFateBuff(_info, _bIsLeft);
            }
        }

    }
    private void RefreshFateBuff(FightRecordRoleItem kLeftInfo, bool isLeft)
    {
        // All icons for this role go under the left or right grid panel.
        GameObject _obj = m_kRcScript.Get(isLeft ? "Panel_GridLeft" : "Panel_GridRight");

        foreach (KeyValuePair<int, List<int>> _kSectFateItem in kLeftInfo.m_kSectFateTakeEffectDict)
        {
            // A fate with no entries is skipped; otherwise the number of entries is passed as the
            // icon's count.
            if (_kSectFateItem.Value.Count == 0)
            {
                continue;
            }
            // The first argument marks a sect fate and sets m_bIsSect, which the click handler
            // turns into FIGHT_FATE_TYPE.SECT or WAY.
            UISubBuffStats _temp = new UISubBuffStats(true, 1);
            _temp.Creator("UISubBuffStats");
            _temp.Start(_obj, _kSectFateItem.Key, _kSectFateItem.Value.Count);
            // The lambda captures this loop's _temp and the role, so each icon opens a tip for its
            // own config id; the tip is placed at x 275 for left or 580 for right, y 123.
            _temp.RegisterButtonFun(() =>
            {
                UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule, m_kUIObject, _temp.m_iConfigId,
                    _temp.m_bIsSect ? FIGHT_FATE_TYPE.SECT : FIGHT_FATE_TYPE.WAY,
                    kLeftInfo.m_iRoleLogicID).m_kUIObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(isLeft ? 275 : 580, 123);
            });
            kUiSubList.Add(_temp);
        }


        foreach (KeyValuePair<int, List<int>> _kWayFateItem in kLeftInfo.m_kWayFateTakeEffectDict)
        {
            if (_kWayFateItem.Value.Count == 0)
            {
                continue;
            }
            // Same as the sect loop above, but false marks these icons as way fates.
            UISubBuffStats _temp = new UISubBuffStats(false, 1);
            _temp.Creator("UISubBuffStats");
            _temp.Start(_obj, _kWayFateItem.Key, _kWayFateItem.Value.Count);
            _temp.RegisterButtonFun(() =>
            {
                UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule, m_kUIObject, _temp.m_iConfigId,
                 _temp.m_bIsSect ? FIGHT_FATE_TYPE.SECT : FIGHT_FATE_TYPE.WAY,
                 kLeftInfo.m_iRoleLogicID).m_kUIObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(isLeft ? 275 : 580, 123);
            });
            kUiSubList.Add(_temp);
        }

        // Icons are ordered by ascending m_iGrade before PopUI, so lower grades pop first.
        kUiSubList.Sort((left, right)
             => left.m_iGrade.CompareTo(right.m_iGrade));

        foreach (UISubBuffStats _kUISubBuffStats in kUiSubList)
        {
            _kUISubBuffStats.PopUI();
        }

    }


    /// <summary>
    /// Matches on each role's m_iRoleLogicID value, not the dictionary key, and returns null when
    /// no role in the current round matches.
    /// </summary>
    public FightRecordRoleItem GetCurrenRoleItem(long iLogicID)
    {
        foreach (KeyValuePair<long, FightRecordRoleItem> _kFightRecordRoleItem in m_kCurrenRecord.m_kRoleItemDic)
        {
            if (_kFightRecordRoleItem.Value.m_iRoleLogicID == iLogicID)
            {
                return _kFightRecordRoleItem.Value;
            }
        }
        return null;
    }
    #region Fate

    public void onClickButtonFightReport()
    {
        // Opens the report for the shown round with its 1-based number.
        UIManager.Instance.CreateUI<UIFightReport>(UI_LAYOUT.Normal, 0L, m_kCurrenRecord, m_iFightRound);
    }
    #endregion
    #region Event
    private void onEventCallbackFightAnimEnd(long logicId)
    {
    }
    #endregion

    public override void Update(float dt)
    {
        base.Update(dt);
        // Null-conditional because the scene is never built when the point config is missing.
        m_kUIFight_Scene?.JiangHuCheck();
    }

}
