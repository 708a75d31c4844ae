/*
 * Drives one row of a season task list. Start fills the static text and reward icons from a
 * Config_TaskSeason_Object, wires both buttons and subscribes to the reward result event.
 * RefreshOrder fills the progress, button state, background and sibling order from the player's
 * season task map. Claiming a reward sends a request to the game server, and the row changes only
 * when the matching result event arrives and calls RefreshOrder. End removes the button and event
 * listeners.
 */
using AutoGen;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class UISubMainSeasonTask_Item : UISubBase
{
    Config_TaskSeason_Object _CsvObject;
    GameObject _Par;
    /// <summary>
    /// Captured once in the constructor; the state properties below read its SesaonTaskMap on each
    /// access.
    /// </summary>
    ST_SEASON_TASK_INFO _SeasonTaskInfo;
    CustomUIGrey _CustomUIGrey;

    Button m_kButton_Go;
    Button m_kButton_ReceiveRewards;
    Text m_kText_Score;
    Text m_kText_Progress;
    Text m_kText_RepeatCount;
    public UISubMainSeasonTask_Item(Config_TaskSeason_Object kObject, GameObject par)
    {
        _CsvObject = kObject;
        _Par = par;
        _SeasonTaskInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SeasonTaskInfo;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.transform.SetParent(_Par.transform, false);

        _CustomUIGrey = m_kRcScript.Get("Button_ReceiveRewards").GetComponent<CustomUIGrey>();

        GameObject Text_Title = m_kRcScript.Get("Text_Title");
        Text_Title.GetComponent<Text>().text = _CsvObject.kTitle;

        GameObject Text_Description = m_kRcScript.Get("Text_Description");
        Text_Description.GetComponent<Text>().text = _CsvObject.kDesc;

        GameObject Text_Score = m_kRcScript.Get("Text_Score");
        m_kText_Score = Text_Score.GetComponent<Text>();

        GameObject Text_Progress = m_kRcScript.Get("Text_Progress");
        m_kText_Progress = Text_Progress.GetComponent<Text>();

        GameObject Text_RepeatCount = m_kRcScript.Get("Text_RepeatCount");
        m_kText_RepeatCount = Text_RepeatCount.GetComponent<Text>();
        // The remaining-count label is shown only for tasks whose bRepeatTask is above 1.
        m_kText_RepeatCount.gameObject.SetActive(_CsvObject.bRepeatTask > 1);

        GameObject Image_MissionType = m_kRcScript.Get("Image_MissionType");
        Image_MissionType.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(_CsvObject.kIcon, "DynUI_Utility");

        GameObject Button_Go = m_kRcScript.Get("Button_Go");
        m_kButton_Go = Button_Go.GetComponent<Button>();
        m_kButton_Go.onClick.AddListener(onClickButton_Go);

        GameObject Button_ReceiveRewards = m_kRcScript.Get("Button_ReceiveRewards");
        m_kButton_ReceiveRewards = Button_ReceiveRewards.GetComponent<Button>();
        m_kButton_ReceiveRewards.onClick.AddListener(onClickm_kButton_ReceiveRewards);

        SpawnAssetItem();

        // Every row subscribes to the same event, so the handler filters by task id.
        EventLib.AddListener<MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD>(SeasonTaskHelper_Event.RltAcceptSeasonTaskReward, onEventCallBack_RltAcceptSeasonTaskReward);
    }

    private void onEventCallBack_RltAcceptSeasonTaskReward(MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD message)
    {
        if (message.TaskID == _CsvObject.iID)
        {
            RefreshOrder();
        }
    }

    void SpawnAssetItem()
    {
        Transform content = m_kRcScript.Get("Panel_RewardAssets").transform;
        // Clears old children first, then adds one pooled item per reward entry: the key is the
        // asset id and the value is shown as, for example, "X5".
        UIManager.ClearChildren(content.gameObject);

        foreach (var arg in _CsvObject.kRewards)
        {
            GameObject go = ObjectPool.Instance.Fetch("UISubMainTask_Item_AssstsItem", "UIPrefab");
            go.transform.SetParent(content, false);
            ReferenceCollector ui_ref_sp = go.GetComponent<ReferenceCollector>();
            UILib.SetAssetItemIcon(ui_ref_sp.Get("Image_AssetIcon").GetComponent<Image>(), arg.Key);
            ui_ref_sp.Get("Text_AssetsCount").GetComponent<Text>().text = string.Format("X{0}", arg.Value);
        }
    }


    private void onClickm_kButton_ReceiveRewards()
    {
        // The request is sent only if this check passes; the third argument is true. No local
        // state changes here.
        if(!SeasonTaskHelper.CheckAcceptSeasonTaskReward(UserManager.Instance.m_kUserAsset, _CsvObject.iID, true))
        {
            return;
        }

        new Client2GameServer_ReqAcceptSeasonTaskReward_Sender()
        {
            m_kMessage =
            {
                TaskID = _CsvObject.iID
            }
        }.Send(NetHelper.GetGameServerSession);
    }

    private void onClickButton_Go()
    {
        // iType is cast to TaskType to choose which guide to run.
        TaskGuidHelper.ExecuteGuide((TaskType)_CsvObject.iType);
    }

    /// <summary>
    /// Start does not call this, so the dynamic texts and button state stay unset until it runs.
    /// </summary>
    public void RefreshOrder()
    {
        m_kButton_ReceiveRewards.gameObject.SetActive(IsComplete);
        m_kButton_ReceiveRewards.transform.GetChild(0).GetComponent<Text>().text = IsAccept ? "已领取" : "领取";
        // Remaining count is bRepeatTask minus RepeatCount; for example, 3 - 1 = 2.
        m_kText_RepeatCount.text = $"剩余次数：{_CsvObject.bRepeatTask - RepeatCount}";
        m_kText_Score.text = $"侠义值：{_CsvObject.iScore}";
        m_kText_Progress.text = $"进度：{CompleteCount}/{_CsvObject.iCount}";
        m_kText_RepeatCount.text = $"剩余次数：{_CsvObject.bRepeatTask - RepeatCount}";
        m_kRcScript.Get("Image_BG").SetActive(!IsComplete);
        m_kRcScript.Get("Image_BG_End").SetActive(IsComplete);
        // A completed but unclaimed row moves to the top, a claimed row moves to the bottom, and
        // any other row keeps its place.
        if (IsComplete && !IsAccept)
        {
            m_kUIObject.transform.SetAsFirstSibling();
        }
        // A claimed row is greyed; every other state resets the colour, interactability and grey
        // flag, so a reused row does not keep a stale look.
        if (IsComplete && IsAccept)
        {
            _CustomUIGrey.isGray = true;
            m_kText_Progress.color = UILib.HexToColor("FFEEBF");
            m_kUIObject.transform.SetAsLastSibling();
        }
        else
        {
            m_kButton_ReceiveRewards.interactable = true;
            m_kText_Progress.color = UILib.HexToColor("A1D2DB");
            _CustomUIGrey.isGray = false;
        }
    }

    /// <summary>
    /// A task missing from the map counts as incomplete and unclaimed, with both counts at 0.
    /// </summary>
    private bool IsComplete
    {
        get
        {
            if (!_SeasonTaskInfo.SesaonTaskMap.ContainsKey(_CsvObject.iID))
            {
                return false;
            }
            return _SeasonTaskInfo.SesaonTaskMap[_CsvObject.iID].IsComplete;
        }
    }

    private bool IsAccept
    {
        get
        {
            if (!_SeasonTaskInfo.SesaonTaskMap.ContainsKey(_CsvObject.iID))
            {
                return false;
            }
            return _SeasonTaskInfo.SesaonTaskMap[_CsvObject.iID].IsAccept;
        }
    }

    private int CompleteCount
    {
        get
        {
            if (!_SeasonTaskInfo.SesaonTaskMap.ContainsKey(_CsvObject.iID))
            {
                return 0;
            }
            return _SeasonTaskInfo.SesaonTaskMap[_CsvObject.iID].Count;
        }
    }

    /// <summary>
    /// Reads the entry's CompleteCount field, whereas the CompleteCount property above reads Count.
    /// </summary>
    private int RepeatCount
    {
        get
        {
            if (!_SeasonTaskInfo.SesaonTaskMap.ContainsKey(_CsvObject.iID))
            {
                return 0;
            }
            return _SeasonTaskInfo.SesaonTaskMap[_CsvObject.iID].CompleteCount;
        }
    }


    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // Undoes every subscription made in Start before base.End.
        m_kButton_Go.onClick.RemoveListener(onClickButton_Go);
        m_kButton_ReceiveRewards.onClick.RemoveListener(onClickm_kButton_ReceiveRewards);

        EventLib.RemoveListener<MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD>(SeasonTaskHelper_Event.RltAcceptSeasonTaskReward, onEventCallBack_RltAcceptSeasonTaskReward);

        base.End();

    }
}
