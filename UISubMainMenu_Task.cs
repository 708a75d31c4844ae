/*
 * Shows the current season task on the main menu: the first task in config order that the role has
 * not completed, with its title, progress and description. Two events, pass-permit completion and
 * season-task update, share one handler. It refreshes only when the event's ID matches the task on
 * show. When every task is complete, the panel hides itself. The Guide button runs a guide for the
 * shown task's type.
 */
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using Common;

public class UISubMainMenu_Task : UISubBase
{
    private Button _button_Guide;
    private Text _Text_Title;
    private Text _Text_Content;
    private GameObject _FX_ui_renwutishi;

    private Config_TaskSeason_Object _CsvObject;

    public override void Start(params object[] p)
    {
        base.Start(p);

        _button_Guide = m_kRcScript.Get("Button_Guide").GetComponent<Button>();
        _button_Guide.onClick.AddListener(onClickButton_Guide);
        _Text_Title = m_kRcScript.Get("Text_Title").GetComponent<Text>();
        _Text_Content = m_kRcScript.Get("Text_Content").GetComponent<Text>();
        _FX_ui_renwutishi = m_kRcScript.Get("FX_ui_renwutishi");

        RefreshTask();

        EventLib.AddListener<int>(SeasonPassPermitHelper_Event.SeasonPassPermit_Complete,onEventCallBack_SeasonPassPermit_Complete);
        EventLib.AddListener<int>(SeasonTaskHelper_Event.SeasonTask_Update, onEventCallBack_SeasonPassPermit_Complete);
    }

    private void onEventCallBack_SeasonPassPermit_Complete(int csvId)
    {
        // This is reached when an event arrives after every task was found complete, since
        // RefreshTask then leaves _CsvObject null.
        if (_CsvObject == null)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }

        if (csvId == _CsvObject.iID)
        {
            RefreshTask();
        }
    }

    private void RefreshTask()
    {
        // SesaonTaskMap holds the role's progress per config ID. An ID that is missing means the
        // task has not been started.
        var seasonTaskInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SeasonTaskInfo.SesaonTaskMap;
        _CsvObject = null;
        string strCountString = "";
        _FX_ui_renwutishi.SetActive(true);
        // The loop walks config entries in enumeration order and stops at the first one that is
        // not complete. For example, if task 1 is complete and task 2 has Count 3 with iCount 10,
        // task 2 is shown with "3/10".
        foreach (var callObj in Config_TaskSeason.Instance.m_kAllObject)
        {
            if (seasonTaskInfo.ContainsKey(callObj.Key))
            {
                if (seasonTaskInfo[callObj.Key].IsComplete)
                {
                    continue;
                }
                else
                {
                    _CsvObject = callObj.Value;
                    strCountString = $"{seasonTaskInfo[callObj.Key].Count}/{_CsvObject.iCount}";
                    break;
                }
            }
            else
            {
                _CsvObject = callObj.Value;
                // A task with no progress entry shows 0 of its target count.
                strCountString = $"{0}/{_CsvObject.iCount}";
                break;
            }
        }

        if (_CsvObject == null)
        {
            // No unfinished task remains, so the whole panel is hidden rather than left showing
            // old text.
            m_kUIObject.SetActive(false);
            return;
        }
        
        // The "[任务]" tag is coloured with a rich-text colour tag, followed by the title and the
        // progress string.
        _Text_Title.text = $"<color=#fff8ad>[任务]</color> {_CsvObject.kTitle} {strCountString}";
        _Text_Content.text = _CsvObject.kDesc;
    }

    private void onClickButton_Guide()
    {
        // The config's integer type is cast straight to TaskType, so the config values must match
        // that enum.
        TaskGuidHelper.ExecuteGuide((TaskType)(_CsvObject.iType));
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        _button_Guide.onClick.RemoveListener(onClickButton_Guide);

        EventLib.RemoveListener<int>(SeasonPassPermitHelper_Event.SeasonPassPermit_Complete, onEventCallBack_SeasonPassPermit_Complete);
        EventLib.RemoveListener<int>(SeasonTaskHelper_Event.SeasonTask_Update, onEventCallBack_SeasonPassPermit_Complete);
    }
}
