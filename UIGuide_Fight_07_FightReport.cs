/*
 * Walks the player through the fight report, then back to the aura field, in three drag-up steps
 * counted by m_iStep. Init shows dialogue 200107 and, one frame later, places the hand beside a
 * skill icon in the report. Step 0 opens that skill's details and shows dialogue 200108. Step 1
 * closes the report and points at the aura field button. Step 2 opens the aura field, unpauses and
 * hides the guide. A later ReadlyState event waits until a UIAuraField exists, then ends this
 * guide, requests a pause and opens UIGuide_Fight_08_SelecEnemy.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Common;

public class UIGuide_Fight_07_FightReport : UIGuide_FightCommon
{
    private string m_kDesImage;
    private UIFight m_kUIFight;
    private UIFightReport m_kUIFightReport;
    /// <summary>
    /// Goes from 0 to 1 only in the end callback of dialogue 200108, so any drag-up before that
    /// dialogue closes runs step 0 again. Steps 1 and 2 take effect at once.
    /// </summary>
    private int m_iStep = 0;
    private Button m_kButton_Details;
    /// <summary>
    /// Stays null until step 2 stores it, so the ?. calls in Update do nothing before then.
    /// </summary>
    private UIAuraField m_kUIAuraField;

    protected override void Init()
    {
        InitGuideInfo("点击查看武学", m_kDesImage);

        m_kUIFight = UIManager.Instance.GetSingleUI<UIFight>();
        // Returning here skips the dialogue and the ReadlyState listener. End still tries to
        // remove that listener.
        if (m_kUIFight == null)
        {
            LoggerLib.Error("找不到UI资源UIFight");
            return;
        }
        
        m_kUIFightReport = UIManager.Instance.GetSingleUI<UIFightReport>();
        if (m_kUIFightReport == null)
        {
            LoggerLib.Error("找不到UI资源UIFightReport");
            return;
        }
        
        //延迟一帧获取
        UtilsLib.InvokeDelay(() =>
        {
            // The report is read after the frame ends. If the left skill list has at least two
            // children, its second child (index 1) is used and the hand goes 100 units to the
            // right of the icon. Otherwise the right panel's second child is used and the hand
            // goes 100 units to the left.
            if (m_kUIFightReport.m_kPanel_PlayerInfo_LeftRc.Get("Panel_DanTianSkillList")
                    .transform.childCount >= 2)
            {
                var kBoolRc = m_kUIFightReport.m_kPanel_PlayerInfo_LeftRc.Get("Panel_DanTianSkillList")
                    .transform.GetChild(1).GetComponent<ReferenceCollector>();
                m_kButton_Details = kBoolRc.Get("Button_Details").GetComponent<Button>();
                var transform = kBoolRc.Get("Button_SkillIcon").transform;
                SetHandPos(transform.position + new Vector3(100,0,0),true);
            }
            else
            {
                var kBoolRc =  m_kUIFightReport.m_kPanel_PlayerInfo_RightRc.Get("Panel_DanTianSkillList")
                        .transform.GetChild(1).GetComponent<ReferenceCollector>();
                m_kButton_Details = kBoolRc.Get("Button_Details").GetComponent<Button>();
                var pos = kBoolRc.Get("Button_SkillIcon").transform.position;
                SetHandPos(pos + new Vector3(-100, 0, 0), false);
            }
        },new WaitForEndOfFrame());

        // The guide object stays hidden while dialogue 200107 plays and is shown again only when
        // that dialogue ends.
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, new object[]
        {
            200107,
            DIALOGUE_TYPE.Guide,
            "",
        }).Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };
        
        Common.EventLib.AddListener<int>(FightEvent.ReadlyState,onEventCallback_ReadlyState);
        
    }

    public override void End()
    {
        base.End();
        Common.EventLib.RemoveListener<int>(FightEvent.ReadlyState,onEventCallback_ReadlyState);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // Applied every frame so these two aura field buttons stay hidden while the guide runs.
        m_kUIAuraField?.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField?.RC.Get("Button_Exp").SetActive(false);
    }

    protected override void onDragUp(Vector2 pos)
    {
        if (m_iStep == 0)
        {
            // Presses the details button found by the delayed lookup in Init. That field is still
            // null if this runs before that frame ends.
            m_kButton_Details.onClick.Invoke();
            SetHandPos(m_kUIFightReport.m_kButtonClose.transform.position, false);
            InitGuideInfo("点击关闭", m_kDesImage);
            m_kUIObject.SetActive(false);
            UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, new object[]
            {
                200108,
                DIALOGUE_TYPE.Guide,
                "",
            }).Action_DialogueEnd = () =>
            {
                m_kUIObject.SetActive(true);
                m_iStep++;
            };
        }
        else if (m_iStep == 1)
        {
            var button =  m_kUIFightReport.m_kButtonClose.GetComponent<Button>();
            button.onClick.Invoke();
            SetHandPos(m_kUIFight.m_kButton_AuraField.transform.position, true);
            InitGuideInfo("点击返回己方经脉", m_kDesImage);
            m_iStep++;
        }
        else if (m_iStep == 2)
        {
            var button = m_kUIFight.m_kButton_AuraField.GetComponent<Button>();
            button.onClick.Invoke();
            // Read right after the click. If no UIAuraField is registered yet, this stays null and
            // the ?. calls skip it.
            m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
            m_kUIAuraField?.RC.Get("Button_CurrentWuXing").SetActive(false);
            m_kUIAuraField?.RC.Get("Button_Exp").SetActive(false);
            ReqPause(false);
            Hide();
        }
    }

    private void onEventCallback_ReadlyState(int iRound)
    {
        // The wait ends on the first frame a UIAuraField exists. End is called before the next
        // guide is created, so this listener is removed first.
        UtilsLib.InvokeDelay(() =>
        {
            End();
            ReqPause(true);
            UIManager.Instance.CreateUI<UIGuide_Fight_08_SelecEnemy>(UI_LAYOUT.Top);
        },new WaitWhile(() => UIManager.Instance.GetSingleUI<UIAuraField>() == null));
    }
    


}
