/*
 * Sixth tutorial step. It pauses the fight, points the hand at the fight report button and, after
 * a dialogue, waits for a release on the gesture. The release opens the report, ends this step and
 * opens the fight-report step.
 */
using Common;
using UnityEngine;

public class UIGuide_Fight_06_Summary : UIGuide_FightCommon
{
    private string m_kDesText = "点击这里查看战况详情";
    private string m_kDesImage;
    private UIFight m_kUIFight;

    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);

        m_kUIFight = UIManager.Instance.GetSingleUI<UIFight>();

        // Without a fight UI, the step logs an error and stops, leaving the panel visible with
        // only its text.
        if (m_kUIFight == null)
        {
            LoggerLib.Error($"找不到UI资源{nameof(UIFight)}");
            return;
        }

        SetHandPos(m_kUIFight.m_kUISub_FateAndPlayer.m_kButtonFightReport.transform.position);
        ReqPause(true);
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200106, DIALOGUE_TYPE.Guide, "")
         .Action_DialogueEnd = () =>
         {
             m_kUIObject.SetActive(true);
         };
    }

    public override void End()
    {
        base.End();
    }

    protected override void onDragUp(Vector2 pos)
    {
        m_kUIFight.m_kUISub_FateAndPlayer.onClickButtonFightReport();
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_07_FightReport>(UI_LAYOUT.Top);
    }
}
