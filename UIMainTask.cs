/*
 * Builds and runs a task panel that switches between daily and season task lists, each with a
 * score bar and five score-reward buttons. Start creates two left-hand options whose click
 * handlers swap the shared item list and rebind the same five reward buttons to the matching
 * config table. Reward claims go to the game server as requests; result events then disable the
 * claimed score button or animate the bar to the new total. Each daily task row is a
 * UISubMainDailyTask_Item that reads its progress from the role's daily task map and reorders
 * itself within the list. End must undo every listener that Start registers.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using System.Collections.Generic;
using Protocol;
using Common;
using AutoGen;


/// <summary>
/// Panel root; m_kRcScript lookups need the prefab's named children, so Start must run before any
/// refresh or callback.
/// </summary>
public class UIMainTask : UIBase
{  
    /// <summary>
    /// Static, so it is shared by every open instance; End resets it to null so a later panel does
    /// not deselect an ended option.
    /// </summary>
    public static UISub_Button_Option m_kCurrentSelectButton = null;

    private List<UISub_Button_Option> m_kUILeftOptionList = new List<UISub_Button_Option>();

    /// <summary>
    /// Holds the rows of whichever tab is showing; each spawn ends and clears the previous rows
    /// before adding new ones.
    /// </summary>
    private List<UISubBase> _UISubMainTask_ItemList = new List<UISubBase>();

    private ST_DAILY_TASK_INFO _DailyTaskInfo;

    private ST_SEASON_TASK_INFO _SeasonTaskInfo;

    /// <summary>
    /// Maps a reward config iID to the button bound to it by the last score refresh, which lets the
    /// result callbacks find the button to disable.
    /// </summary>
    private Dictionary<int, Button> _ScoreButtonDic = new Dictionary<int, Button>();

    private UnityEngine.UI.Button m_kButton_Return;

    private UnityEngine.UI.Text m_kText_TodayScore;

    private UnityEngine.UI.Image m_kImage_LivenessPer;

    private UnityEngine.UI.ScrollRect m_kScrollView;

    private UnityEngine.UI.Text m_kText_Refresh;

    private UnityEngine.UI.Text m_kText_ScoreDis;

    public override void Start(params object[] p)
    {
        base.Start(p);

        // Cached before the options are created, because selecting the first option runs a refresh
        // that reads the accepted-reward lists through these references.
        _DailyTaskInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.DailyTaskInfo;
        _SeasonTaskInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SeasonTaskInfo;

        this.m_kButton_Return = this.m_kRcScript.Get("Button_Return").GetComponent<Button>();
        this.m_kButton_Return.onClick.AddListener(this.onClickButton_Return);

        this.m_kText_TodayScore = this.m_kRcScript.Get("Text_TodayScore").GetComponent<Text>();

        this.m_kImage_LivenessPer = this.m_kRcScript.Get("Image_LivenessPer").GetComponent<Image>();

        m_kScrollView = m_kRcScript.Get("ScrollView").GetComponent<ScrollRect>();

        this.m_kText_Refresh = this.m_kRcScript.Get("Text_Refresh").GetComponent<Text>();

        this.m_kText_ScoreDis = this.m_kRcScript.Get("Text_ScoreDis").GetComponent<Text>();



        // Options are added in this order, so index 0 below is the daily option.
        CreateLeftOption("每日任务", Refresh_DailyTask);
        CreateLeftOption("赛季任务", Refresh_SeasonTask);
        m_kUILeftOptionList[0].OptionButton();

        // Four subscriptions; End removes exactly these four with the same keys and handlers.
        Common.EventLib.AddListener<MG_CG_RLT_ACCEPT_DAILY_TASK_REWARD>(DailyTaskHelper_Event.RltAcceptDailyTaskReward, onEventCallBack_RltAcceptDailyTaskReward);
        Common.EventLib.AddListener<MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD>(DailyTaskHelper_Event.RltAcceptDailyTaskScoreReward, onEventCallBack_RltAcceptDailyTaskScoreReward);
        Common.EventLib.AddListener<MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD>(SeasonTaskHelper_Event.RltAcceptSeasonTaskReward, onEventCallBack_RltAcceptSeasonTaskReward);
        Common.EventLib.AddListener<MG_CG_RLT_ACCEPT_SEASON_TASK_SCORE_REWARD>(SeasonTaskHelper_Event.RltAcceptSeasonTaskScoreReward, onEventCallBack_RltAcceptSeasonTaskScoreReward);

    }

    private void Refresh_SeasonTask()
    {
        SpawnSeasonTaskItem();
        RefreshSeasonScoreInfo();
        // Scrolls to the right end after the rows have been rebuilt.
        m_kScrollView.horizontalNormalizedPosition = 1f ;
    }

    private void Refresh_DailyTask()
    {
        SpawnDailyTaskItem();
        RefreshDailyScoreInfo();
        m_kScrollView.horizontalNormalizedPosition = 1f;
    }

    /// <summary>
    /// Wraps the refresh action in a click handler that unselects the previous option, marks the
    /// clicked one and only then runs the refresh, so one option is highlighted at a time. Each
    /// option is parented under Root_option and kept for End.
    /// </summary>
    private void CreateLeftOption(string strname, Action onClickButton_Option)
    {
        var kOptionButton = new UISub_Button_Option(strname, (onClickCurrent) =>
        {
            m_kCurrentSelectButton?.SetSelect(false);
            m_kCurrentSelectButton = onClickCurrent;
            m_kCurrentSelectButton.SetSelect(true);
            onClickButton_Option();
        });
        kOptionButton.Creator("UISub_Button_Option");
        kOptionButton.Start(m_kRcScript.Get("Root_option").transform);
        m_kUILeftOptionList.Add(kOptionButton);
    }


    #region 赛季任务

    /// <summary>
    /// Fills the score bar from the season total and binds the five score buttons to
    /// Config_TaskSeasonReward ids 1 to 5. With bAnim set, the fill tweens over 0.2 seconds;
    /// otherwise it jumps. A total of 45 gives a fill amount of 0.45.
    /// </summary>
    private void RefreshSeasonScoreInfo(bool bAnim = false)
    {
        m_kText_Refresh.text = "";
        m_kText_ScoreDis.text = "赛季活跃度：";
        int iTodayScore = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.TotalScore;
        m_kText_TodayScore.text = iTodayScore.ToString();

        if (bAnim)
            m_kImage_LivenessPer.DOFillAmount(iTodayScore / 100f, 0.2f);
        else
            m_kImage_LivenessPer.fillAmount = iTodayScore / 100f;

        // The buttons are shared with the daily view, so earlier loops are stopped and old
        // bindings cleared before rebinding.
        foreach(var kvp in _ScoreButtonDic)
        {
            var anim = kvp.Value.transform.parent.GetComponent<Animation>();
            anim.Stop();
        }
        _ScoreButtonDic.Clear();

		// Child i of Content_Button holds the button as its first child, and the parent carries
		// the Animation; ids are i+1, so slot 0 is config 1.
		for (int i = 0; i < 5; i++)
		{
            var btnTrans = this.m_kRcScript.Get("Content_Button").transform.GetChild(i).GetChild(0);
            Button kScoreButton = btnTrans.GetComponent<Button>();

            Config_TaskSeasonReward_Object csvObject = Config_TaskSeasonReward.Instance.Get(i+1);

            // Clears the listener from the previous tab or refresh so a click sends only one
            // request.
            kScoreButton.onClick.RemoveAllListeners();
            kScoreButton.onClick.AddListener(() => onClickButton_SeasonScore(csvObject.iID));
            // A claimed reward disables the button; an unclaimed one loops its animation only when
            // the helper check passes.
            kScoreButton.interactable = !_SeasonTaskInfo.AccpetRewardList.Contains(csvObject.iID);

            if (kScoreButton.interactable && SeasonTaskHelper.CheckAcceptSeasonTaskScoreReward(UserManager.Instance.m_kUserAsset, csvObject.iID, false))
            {
                var anim = kScoreButton.transform.parent.GetComponent<Animation>();
                anim.wrapMode = WrapMode.Loop;
                anim.Play("UIAnim_UIMainTask_RewardItem");
            }

            // Dictionary.Add throws if two slots yield the same iID.
            _ScoreButtonDic.Add(csvObject.iID, kScoreButton);
        }
	}

	/// <summary>
	/// If the helper check fails, a preview of that reward's score and items is opened instead of a
	/// request being sent. When it passes, the request carries the config id, and the result
	/// arrives through onEventCallBack_RltAcceptSeasonTaskScoreReward.
	/// </summary>
	private void onClickButton_SeasonScore(int iID)
    {
        if (!SeasonTaskHelper.CheckAcceptSeasonTaskScoreReward(UserManager.Instance.m_kUserAsset, iID, false))
        {
            Config_TaskSeasonReward_Object csvObject = Config_TaskSeasonReward.Instance.Get(iID);
            UIManager.Instance.CreateUI<UISubMainTask_Preview>(UI_LAYOUT.Normal, csvObject.iScore, csvObject.kReward);
            return;
        }


        var request = new Client2GameServer_ReqAcceptSeasonTaskScoreReward_Sender
        {
            m_kMessage =
            {
                ConfigID = iID
            }
        };
        request.Send(NetHelper.GetGameServerSession);
    }

    #endregion

    #region 每日任务

	/// <summary>
	/// Daily counterpart of RefreshSeasonScoreInfo. It uses the daily total, the accepted list and
	/// Config_TaskDailyReward ids 1 to 5 on the same five buttons.
	/// </summary>
	private void RefreshDailyScoreInfo(bool bAnim = false)
    {
        m_kText_Refresh.text = "每日任务00：00点刷新";
        m_kText_ScoreDis.text = "今日活跃度：";
        int iTodayScore = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.DailyTaskInfo.TotalScore;
        m_kText_TodayScore.text = iTodayScore.ToString();

        if (bAnim)
            m_kImage_LivenessPer.DOFillAmount(iTodayScore / 100f, 0.2f);
        else
            m_kImage_LivenessPer.fillAmount = iTodayScore / 100f;

        foreach (var kvp in _ScoreButtonDic)
        {
            var anim = kvp.Value.transform.parent.GetComponent<Animation>();
            anim.Stop();
        }
        _ScoreButtonDic.Clear();

        for (int i = 0; i < 5; i++)
        {
            var btnTrans = this.m_kRcScript.Get("Content_Button").transform.GetChild(i).GetChild(0);

            Button kScoreButton = btnTrans.GetComponent<Button>();

            Config_TaskDailyReward_Object csvObject = Config_TaskDailyReward.Instance.Get(i + 1);

            kScoreButton.onClick.RemoveAllListeners();
            kScoreButton.onClick.AddListener(()=>onClickButton_DailyScore(csvObject.iID));
            kScoreButton.interactable = !_DailyTaskInfo.AccpetRewardList.Contains(csvObject.iID);

            if (kScoreButton.interactable && DailyTaskHelper.CheckAcceptDailyTaskScoreReward(UserManager.Instance.m_kUserAsset, csvObject.iID, false))
            {
                var anim = kScoreButton.transform.parent.GetComponent<Animation>();
                anim.wrapMode = WrapMode.Loop;
                anim.Play("UIAnim_UIMainTask_RewardItem");
            }

            _ScoreButtonDic.Add(csvObject.iID, kScoreButton);
        }
    }

    /// <summary>
    /// Same flow as the season click: a preview when the check fails, otherwise a request keyed by
    /// the daily reward config id.
    /// </summary>
    private void onClickButton_DailyScore(int iID)
    {
        if (!DailyTaskHelper.CheckAcceptDailyTaskScoreReward(UserManager.Instance.m_kUserAsset, iID, false))
        {
            Config_TaskDailyReward_Object csvObject = Config_TaskDailyReward.Instance.Get(iID);
            UIManager.Instance.CreateUI<UISubMainTask_Preview>(UI_LAYOUT.Normal, csvObject.iScore, csvObject.kReward);
            return;
        }

        var request = new Client2GameServer_ReqAcceptDailyTaskScoreReward_Sender
        {
            m_kMessage =
            {
                ConfigID = iID
            }
        };
        request.Send(NetHelper.GetGameServerSession);
    }

    #endregion

    #region Callback

    /// <summary>
    /// Looks up the button registered by the last refresh under the returned ConfigID, disables it
    /// and stops its loop.
    /// </summary>
    private void onEventCallBack_RltAcceptSeasonTaskScoreReward(MG_CG_RLT_ACCEPT_SEASON_TASK_SCORE_REWARD message)
    {
        _ScoreButtonDic[message.ConfigID].interactable = false;

        var anim = _ScoreButtonDic[message.ConfigID].transform.parent.GetComponent<Animation>();
        anim.Stop();
    }

    private void onEventCallBack_RltAcceptDailyTaskScoreReward(MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD message)
    {
        _ScoreButtonDic[message.ConfigID].interactable = false;
        var anim = _ScoreButtonDic[message.ConfigID].transform.parent.GetComponent<Animation>();
        anim.Stop();
    }

    #endregion

    /// <summary>
    /// A task reward changes the total score, so the bar and buttons are rebuilt with the fill
    /// animated.
    /// </summary>
    private void onEventCallBack_RltAcceptSeasonTaskReward(MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD obj)
    {
        RefreshSeasonScoreInfo(true);
    }

    private void onEventCallBack_RltAcceptDailyTaskReward(MG_CG_RLT_ACCEPT_DAILY_TASK_REWARD message)
    {
        RefreshDailyScoreInfo(true);
    }
    /// <summary>
    /// Rows are created for every season config entry under Content. RefreshOrder runs only after
    /// all rows exist, so their sibling moves are made against the full list.
    /// </summary>
    private void SpawnSeasonTaskItem()
    {
        foreach (var kObject in _UISubMainTask_ItemList)
        {
            kObject.End();
        }
        _UISubMainTask_ItemList.Clear();

        var taskDictionary = Config_TaskSeason.Instance.m_kAllObject;

        foreach (Config_TaskSeason_Object config in taskDictionary.Values)
        {
            UISubMainSeasonTask_Item kTaskItem = new UISubMainSeasonTask_Item(config, m_kRcScript.Get("Content"));
            kTaskItem.Creator("UISubMainTask_Item");
            kTaskItem.Start();
            _UISubMainTask_ItemList.Add(kTaskItem);
        }

        // The cast holds because the list was just refilled with season rows only.
        foreach (var kObject in _UISubMainTask_ItemList)
        {
            (kObject as UISubMainSeasonTask_Item).RefreshOrder();
        }
    }
    /// <summary>
    /// Same as SpawnSeasonTaskItem but for every Config_TaskDaily entry, using
    /// UISubMainDailyTask_Item rows.
    /// </summary>
    private void SpawnDailyTaskItem()
    {
        foreach (var kObject in _UISubMainTask_ItemList)
        {
            kObject.End();
        }
        _UISubMainTask_ItemList.Clear();

        var taskDictionary = Config_TaskDaily.Instance.m_kAllObject;

        foreach (Config_TaskDaily_Object config in taskDictionary.Values)
        {
            UISubMainDailyTask_Item kTaskItem = new UISubMainDailyTask_Item(config, m_kRcScript.Get("Content"));
            kTaskItem.Creator("UISubMainTask_Item");
            kTaskItem.Start();
            _UISubMainTask_ItemList.Add(kTaskItem);
        }

        foreach (var kObject in _UISubMainTask_ItemList)
        {
            (kObject as UISubMainDailyTask_Item).RefreshOrder();
        }
    }

    private void onClickButton_Return()
    {
        this.End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);


    }

    /// <summary>
    /// Tears down in reverse of Start: rows, options, the static selection and the four event
    /// listeners, then the base.
    /// </summary>
    public override void End()
    {
        this.m_kButton_Return.onClick.RemoveListener(this.onClickButton_Return);


        foreach (var kObject in _UISubMainTask_ItemList)
        {
            kObject.End();
        }
        _UISubMainTask_ItemList.Clear();

        for(int i=0; i<m_kUILeftOptionList.Count;i++)
        {
            m_kUILeftOptionList[i].End();
        }
        m_kUILeftOptionList.Clear();
        m_kCurrentSelectButton = null;

        Common.EventLib.RemoveListener<MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD>(SeasonTaskHelper_Event.RltAcceptSeasonTaskReward, onEventCallBack_RltAcceptSeasonTaskReward);
        Common.EventLib.RemoveListener<MG_CG_RLT_ACCEPT_SEASON_TASK_SCORE_REWARD>(SeasonTaskHelper_Event.RltAcceptSeasonTaskScoreReward, onEventCallBack_RltAcceptSeasonTaskScoreReward);
        Common.EventLib.RemoveListener<MG_CG_RLT_ACCEPT_DAILY_TASK_REWARD>(DailyTaskHelper_Event.RltAcceptDailyTaskReward, onEventCallBack_RltAcceptDailyTaskReward);
        Common.EventLib.RemoveListener<MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD>(DailyTaskHelper_Event.RltAcceptDailyTaskScoreReward, onEventCallBack_RltAcceptDailyTaskScoreReward);

        base.End();
    }

}


/// <summary>
/// One daily task row. Its state comes from the DailyTaskMap entry for its config id, read fresh on
/// each property access.
/// </summary>
public class UISubMainDailyTask_Item : UISubBase
{
	private Config_TaskDaily_Object _CsvObject;

	private GameObject _Par;

    private ST_DAILY_TASK_INFO _DailyTaskInfo;

	/// <summary>
	/// These four properties return false or 0 when the map has no entry for this task, so an
	/// untracked task shows as not complete and not claimed, with zero progress.
	/// </summary>
	private bool IsComplete
	{
		get
		{
			if (!_DailyTaskInfo.DailyTaskMap.ContainsKey(_CsvObject.iID))
            {
				return false;
            }

            return _DailyTaskInfo.DailyTaskMap[_CsvObject.iID].IsComplete;
		}
	}

    private bool IsAccept
    {
        get
        {
            if (!_DailyTaskInfo.DailyTaskMap.ContainsKey(_CsvObject.iID))
            {
                return false;
            }

            return _DailyTaskInfo.DailyTaskMap[_CsvObject.iID].IsAccept;
        }
    }

    /// <summary>
    /// Returns the entry's Count, which RefreshOrder shows as the progress numerator.
    /// </summary>
    private int CompleteCount
    {
        get
        {
            if (!_DailyTaskInfo.DailyTaskMap.ContainsKey(_CsvObject.iID))
            {
                return 0;
            }

            return _DailyTaskInfo.DailyTaskMap[_CsvObject.iID].Count;
        }
    }

    /// <summary>
    /// Returns the entry's CompleteCount, which RefreshOrder subtracts from bRepeatTask; with
    /// bRepeatTask 3 and a value of 1, the label shows 2.
    /// </summary>
    private int RepeatCount
    {
        get
        {
            if (!_DailyTaskInfo.DailyTaskMap.ContainsKey(_CsvObject.iID))
            {
                return 0;
            }

            return _DailyTaskInfo.DailyTaskMap[_CsvObject.iID].CompleteCount;
        }
    }

    private UnityEngine.UI.Button m_kButton_Go;

    private UnityEngine.UI.Button m_kButton_ReceiveRewards;

    private CustomUIGrey _CustomUIGrey;

	private UnityEngine.UI.Text m_kText_Score;

	private UnityEngine.UI.Text m_kText_Progress;

    private UnityEngine.UI.Text m_kText_RepeatCount;

	/// <summary>
	/// Caches the daily task info reference; the UI objects do not exist until Creator and Start
	/// have run.
	/// </summary>
	public UISubMainDailyTask_Item(Config_TaskDaily_Object kObject, GameObject par)
	{
		_CsvObject = kObject;
		_Par = par;
        _DailyTaskInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.DailyTaskInfo;
	}
    /// <summary>
    /// Parents the row without keeping world position and fills static text, icon and reward
    /// assets. The repeat label is shown only for tasks with bRepeatTask above 1. RefreshOrder is
    /// left to the caller.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);

		m_kUIObject.transform.SetParent(_Par.transform, false);

		_CustomUIGrey = this.m_kRcScript.Get("Button_ReceiveRewards").GetComponent<CustomUIGrey>();

		this.m_kRcScript.Get("Text_Title").GetComponent<Text>().text = _CsvObject.kTitle;
        this.m_kRcScript.Get("Text_Description").GetComponent<Text>().text = _CsvObject.kDesc;
        
        this.m_kText_Score = this.m_kRcScript.Get("Text_Score").GetComponent<Text>();
        this.m_kText_Progress = this.m_kRcScript.Get("Text_Progress").GetComponent<Text>();

		this.m_kRcScript.Get("Image_MissionType").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(_CsvObject.kIcon, "DynUI_Utility");

        this.m_kText_RepeatCount = this.m_kRcScript.Get("Text_RepeatCount").GetComponent<Text>();
        this.m_kText_RepeatCount.gameObject.SetActive(_CsvObject.bRepeatTask > 1);

		this.m_kButton_Go = this.m_kRcScript.Get("Button_Go").GetComponent<Button>();
		this.m_kButton_Go.onClick.AddListener(this.onClickButton_Go);

		this.m_kButton_ReceiveRewards = this.m_kRcScript.Get("Button_ReceiveRewards").GetComponent<Button>();
		this.m_kButton_ReceiveRewards.onClick.AddListener(this.onClickm_kButton_ReceiveRewards);

        SpawnAssetItem();

		Common.EventLib.AddListener<MG_CG_RLT_ACCEPT_DAILY_TASK_REWARD>(DailyTaskHelper_Event.RltAcceptDailyTaskReward, onEventCallBack_RltAcceptDailyTaskReward);
    }

    /// <summary>
    /// Every row receives each daily reward result; only the row whose config id matches
    /// re-evaluates itself.
    /// </summary>
    private void onEventCallBack_RltAcceptDailyTaskReward(MG_CG_RLT_ACCEPT_DAILY_TASK_REWARD message)
    {
        if (message.TaskID == _CsvObject.iID)
        {
			RefreshOrder();
		}
    }

    /// <summary>
    /// Empties the reward panel, then adds one pooled entry per reward pair: the key selects the
    /// icon and the value is the count, so 20 is shown as X20.
    /// </summary>
    private void SpawnAssetItem()
	{
        Transform parTrans = this.m_kRcScript.Get("Panel_RewardAssets").transform ;
        UIManager.ClearChildren(parTrans.gameObject, 0);

		foreach (var assetItem in _CsvObject.kRewards)
		{
			GameObject obj = ObjectPool.Instance.Fetch("UISubMainTask_Item_AssstsItem", "UIPrefab");
            obj.transform.SetParent(parTrans, false);
			var uiSrc = obj.GetComponent<ReferenceCollector>();
            UILib.SetAssetItemIcon(uiSrc.Get("Image_AssetIcon").GetComponent<Image>(), assetItem.Key);
            uiSrc.Get("Text_AssetsCount").GetComponent<Text>().text = string.Format("X{0}", assetItem.Value);
		}
    }

	/// <summary>
	/// Passes true to the helper check, unlike the score-reward checks, and sends nothing when it
	/// fails. On success, the result event reaches both this row and the panel.
	/// </summary>
	private void onClickm_kButton_ReceiveRewards()
    {
		if (!DailyTaskHelper.CheckAcceptDailyTaskReward(UserManager.Instance.m_kUserAsset, _CsvObject.iID, true))
        {
			return;
        }


        var request = new Client2GameServer_ReqAcceptDailyTaskReward_Sender
        {
            m_kMessage =
            {
                TaskID = _CsvObject.iID
            }
        };
        request.Send(NetHelper.GetGameServerSession);

    }

	/// <summary>
	/// Converts the config's iType to TaskType and hands it to the guide helper.
	/// </summary>
	private void onClickButton_Go()
    {
		TaskGuidHelper.ExecuteGuide((TaskType)_CsvObject.iType);
    }

    /// <summary>
    /// Sets labels, background and grey state from the current map entry and moves the row. Rows
    /// that can be claimed go to the top and claimed rows go to the bottom. Calls run in list
    /// order, so if rows A then B are both claimable, B ends up above A.
    /// </summary>
    public void RefreshOrder()
    {
        this.m_kButton_ReceiveRewards.gameObject.SetActive(IsComplete);

        this.m_kButton_ReceiveRewards.transform.GetChild(0).GetComponent<Text>().text = IsAccept ? "已领取" : "领取";

        this.m_kText_RepeatCount.text = string.Format("剩余次数：{0}", _CsvObject.bRepeatTask - RepeatCount);
		this.m_kText_Score.text = string.Format("侠义值：{0}", _CsvObject.iScore);
        this.m_kText_Progress.text = string.Format("进度：{0}/{1}", CompleteCount, _CsvObject.iCount);
		this.m_kText_RepeatCount.text = string.Format("剩余次数：{0}", _CsvObject.bRepeatTask - RepeatCount);
        this.m_kRcScript.Get("Image_BG").SetActive(!IsComplete);
        this.m_kRcScript.Get("Image_BG_End").SetActive(IsComplete);

        // Complete but not yet claimed: lifted to the first sibling position.
        if (IsComplete && !IsAccept)
		{
			this.m_kUIObject.transform.SetAsFirstSibling();
		}


		// Claimed rows are greyed, recoloured and sent to the last position; any other state
		// restores the normal colour and an interactable button.
		if (IsComplete && IsAccept)
		{
			this._CustomUIGrey.isGray = true;
			this.m_kText_Progress.color = UILib.HexToColor("FFEEBF");
			this.m_kUIObject.transform.SetAsLastSibling();
		}
		else
		{
			this.m_kButton_ReceiveRewards.interactable = true;
			this.m_kText_Progress.color = UILib.HexToColor("A1D2DB");
			this._CustomUIGrey.isGray = false;
		}
	}

    public override void Update(float dt)
	{
		base.Update(dt);

    }

	/// <summary>
	/// Removes the two button listeners and the event subscription added in Start.
	/// </summary>
	public override void End()
	{
		this.m_kButton_Go.onClick.RemoveListener(this.onClickButton_Go);
		this.m_kButton_ReceiveRewards.onClick.RemoveListener(this.onClickm_kButton_ReceiveRewards);

		Common.EventLib.RemoveListener<MG_CG_RLT_ACCEPT_DAILY_TASK_REWARD>(DailyTaskHelper_Event.RltAcceptDailyTaskReward, onEventCallBack_RltAcceptDailyTaskReward);
		base.End();
	}
}
