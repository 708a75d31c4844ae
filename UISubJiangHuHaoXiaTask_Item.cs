/*
 * Shows one season pass task row built from a Config_TaskSeasonPassPermit_Object. The constructor
 * keeps the user's season pass info. Start parents the row, fills title, description, icon and
 * rewards, wires the Go and Receive buttons and listens for reward results. The state properties
 * look up this task's id in WeekTaskMap and fall back to false or 0 when it is absent.
 * RefreshOrder applies that state to texts, backgrounds, the button and the row's place among its
 * siblings; Start doesn't call it, so score, progress and remaining counts stay unset until it
 * runs.
 */
using Protocol;
using AutoGen;
using UnityEngine;
using UnityEngine.UI;
using Common;
public class UISubJiangHuHaoXiaTask_Item : UISubBase
{
    Config_TaskSeasonPassPermit_Object _CsvObject;
    GameObject _Par;
    Button m_kButton_Go;
    Button m_kButton_ReceiveRewards;
    private CustomUIGrey _CustomUIGrey;
    Text m_kText_Progress;
    ST_SEASON_PASSPERMIT_INFO m_kSeasonPassPermitInfo;
    Text m_kText_RepeatCount;
    Text m_kText_Score;
    /// <summary>
    /// All four properties look up the same entry keyed by the config id; a missing entry reads as
    /// not complete, not claimed and zero counts.
    /// </summary>
    private bool IsComplete
    {
        get
        {
            if (!m_kSeasonPassPermitInfo.WeekTaskMap.ContainsKey(_CsvObject.iID))
            {
                return false;
            }
            return m_kSeasonPassPermitInfo.WeekTaskMap[_CsvObject.iID].IsComplete;
        }
    }
    private bool IsAccept
    {
        get
        {
            if (!m_kSeasonPassPermitInfo.WeekTaskMap.ContainsKey(_CsvObject.iID))
            {
                return false;
            }
            return m_kSeasonPassPermitInfo.WeekTaskMap[_CsvObject.iID].IsAccept;
        }
    }
    private int CompleteCount
    {
        get
        {
            if (!m_kSeasonPassPermitInfo.WeekTaskMap.ContainsKey(_CsvObject.iID))
            {
                return 0;
            }
            return m_kSeasonPassPermitInfo.WeekTaskMap[_CsvObject.iID].Count;
        }
    }
    /// <summary>
    /// RepeatCount returns the entry's CompleteCount field, while CompleteCount returns its Count
    /// field.
    /// </summary>
    private int RepeatCount
    {
        get
        {
            if (!m_kSeasonPassPermitInfo.WeekTaskMap.ContainsKey(_CsvObject.iID))
            {
                return 0;
            }
            return m_kSeasonPassPermitInfo.WeekTaskMap[_CsvObject.iID].CompleteCount;
        }
    }
    public UISubJiangHuHaoXiaTask_Item(Config_TaskSeasonPassPermit_Object kObject, GameObject par)
    {
        _CsvObject = kObject;
        _Par = par;
        // Taken once here; the properties read from this object each time they are evaluated.
        m_kSeasonPassPermitInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo;


    }
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.transform.SetParent(_Par.transform, false);
        _CustomUIGrey = m_kRcScript.Get("Button_ReceiveRewards").GetComponent<CustomUIGrey>();
        m_kRcScript.Get("Text_Title").GetComponent<Text>().text = _CsvObject.kTitle;
        m_kRcScript.Get("Text_Description").GetComponent<Text>().text = _CsvObject.kDesc;
        m_kText_Score = m_kRcScript.Get("Text_Score").GetComponent<Text>();
        m_kText_Progress = m_kRcScript.Get("Text_Progress").GetComponent<Text>();
        m_kRcScript.Get("Image_MissionType").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(_CsvObject.kIcon, "DynUI_Utility");
        m_kText_RepeatCount = m_kRcScript.Get("Text_RepeatCount").GetComponent<Text>();
        // The remaining-count text shows only for tasks that repeat more than once.
        m_kText_RepeatCount.gameObject.SetActive(_CsvObject.bRepeatTask > 1);


        m_kButton_Go = m_kRcScript.Get("Button_Go").GetComponent<Button>();
        m_kButton_Go.onClick.AddListener(onClickButton_Go);
        m_kButton_ReceiveRewards = m_kRcScript.Get("Button_ReceiveRewards").GetComponent<Button>();
        m_kButton_ReceiveRewards.onClick.AddListener(onClickm_kButton_ReceiveRewards);
        SpawnAssetItem();


        EventLib.AddListener<MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_REWARD>(SeasonPassPermitHelper_Event.RltAcceptSeasonPassPermitReward, onEventCallBack_RltAcceptSeasonTaskReward);
    }

    private void onEventCallBack_RltAcceptSeasonTaskReward(MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_REWARD message)
    {
        // Every row receives each result, so only the row whose task id matches refreshes.
        if (message.TaskID == _CsvObject.iID)
        {
            RefreshOrder();
        }
    }

    // 刷新奖励
    private void SpawnAssetItem()
    {
        var _parent = m_kRcScript.Get("Panel_RewardAssets").transform;
        // Existing reward icons are cleared first; a null reward map leaves the panel empty.
        UIManager.ClearChildren(_parent.gameObject);

        if (_CsvObject.kRewards == null)
        {
            return;
        }
        foreach (var _award in _CsvObject.kRewards)
        {
            var _obj = ObjectPool.Instance.Fetch("UISubMainTask_Item_AssstsItem", "UIPrefab");
            _obj.transform.SetParent(_parent, false);
            var _rc = _obj.GetComponent<ReferenceCollector>();
            UILib.SetAssetItemIcon(_rc.Get("Image_AssetIcon").GetComponent<Image>(), _award.Key);
            // Each key is the asset id used for the icon and each value is the amount, so a value
            // of 5 shows as "X5".
            _rc.Get("Text_AssetsCount").GetComponent<Text>().text = $"X{_award.Value}";
        }
    }

    private void onClickm_kButton_ReceiveRewards()
    {
        // Sends nothing when the helper check fails; on success the row changes only when the
        // server's result event comes back.
        if (!SeasonPassPermitHelper.CheckAcceptSeasonPassPermitReward(UserManager.Instance.m_kUserAsset, _CsvObject.iID))
        {
            return;
        }

        var _kGame2GateServer_ReqAcceptSeasonPassPermitReward_Sender = new Client2GameServer_ReqAcceptSeasonPassPermitReward_Sender();
        _kGame2GateServer_ReqAcceptSeasonPassPermitReward_Sender.m_kMessage.TaskID = _CsvObject.iID;
        _kGame2GateServer_ReqAcceptSeasonPassPermitReward_Sender.Send(NetHelper.GetGameServerSession);
    }


    private void onClickButton_Go()
    {
        TaskGuidHelper.ExecuteGuide((TaskType)_CsvObject.iType);
    }



    public void RefreshOrder()
    {

        m_kButton_ReceiveRewards.gameObject.SetActive(IsComplete);
        m_kButton_ReceiveRewards.transform.GetChild(0).GetComponent<Text>().text = IsAccept ? "已领取" : "领取";
        // Remaining uses the configured repeat total minus RepeatCount, so 3 allowed and 1 done
        // shows 2.
        m_kText_RepeatCount.text = $"剩余次数：{_CsvObject.bRepeatTask - RepeatCount}";
        m_kText_Score.text = $"侠义值：{_CsvObject.iScore}";
        m_kText_Progress.text = $"进度：{CompleteCount}/{_CsvObject.iCount}";
        m_kText_RepeatCount.text = $"剩余次数：{_CsvObject.bRepeatTask - RepeatCount}";
        m_kRcScript.Get("Image_BG").SetActive(IsComplete == false);
        m_kRcScript.Get("Image_BG_End").SetActive(IsComplete == true);

        // A completed but unclaimed row moves to the top; since each row moves itself, the final
        // order depends on the order rows are refreshed.
        if (IsComplete && IsAccept == false)
        {
            m_kUIObject.transform.SetAsFirstSibling();
        }

        // A claimed row is greyed, gets its progress colour and drops to the bottom.
        if (IsComplete && IsAccept)
        {
            _CustomUIGrey.isGray = true;
            m_kText_Progress.color = UILib.HexToColor("FFEEBF");
            m_kUIObject.transform.SetAsLastSibling();
        }
        else
        {
            // Every other state makes the button clickable and removes the grey.
            m_kButton_ReceiveRewards.interactable = true;
            m_kText_Progress.color = UILib.HexToColor("A1D2DB");
            _CustomUIGrey.isGray = false;
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }


    public override void End()
    {
        // Also removes the result listener, so an ended row no longer reacts to reward results.
        m_kButton_Go.onClick.RemoveListener(onClickButton_Go);
        m_kButton_ReceiveRewards.onClick.RemoveListener(onClickm_kButton_ReceiveRewards);
        EventLib.RemoveListener<MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_REWARD>(SeasonPassPermitHelper_Event.RltAcceptSeasonPassPermitReward, onEventCallBack_RltAcceptSeasonTaskReward);
        base.End();
    }
}
