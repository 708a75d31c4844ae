/*
 * Third tutorial step: asks the player to long-press and drag the first aura skill into a slot.
 * The gesture's down, drag and up events are forwarded to that skill's own drag handlers, while
 * the hand tracks the skill's position. After a dialogue it shows the panel and calls
 * CheckDisplayLineUpGuideEffect. An UpdateSkillPos event with a target below 2 ends the step and
 * opens the pre-action step.
 */
using System.Linq;
using Common;
using UnityEngine;

public class UIGuide_Fight_03_LineUpSkill : UIGuide_FightCommon
{
    private string m_kDesText = "长按拖拽到丹田";
    private string m_kDesImage = "Guide_bg_zhezhao_jingmai";
    private UIAuraField m_kUIAuraField;

    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Refresh").SetActive(false);
        m_kUIAuraField.RC.Get("UISub_FateAndPlayer_Root").SetActive(false);

        Vector3 pos = m_kUIAuraField.m_kAuraKongFuDic.First().Value.GetPostion();
        SetHandPos(pos);

        m_kUIObject.SetActive(false);

        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200103, DIALOGUE_TYPE.Guide, new string[] {"","Guide_bg_zhezhao_jingmai"})
         .Action_DialogueEnd = () =>
         {
             m_kUIObject.SetActive(true);
             m_kUIAuraField.CheckDisplayLineUpGuideEffect();
         };

        EventLib.AddListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        m_kUIAuraField.RC.Get("UISub_FateAndPlayer_Root").SetActive(false);
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        m_kUIAuraField.RC.Get("Image_Destory").SetActive(false);
        m_kUIAuraField.RC.Get("Image_Destory_Left").SetActive(false);
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
    }

    private void onEventCallback_UpdateSkillPos(long iRoleLogicId, int iSource, int iTarget)
    {
        // Moves to a target index of 2 or above leave the step waiting. For example, target 1
        // advances and target 3 does not.
        if (iTarget >= 2)
            return;

        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_04_PreAction>(UI_LAYOUT.Top);
    }

    
    /// <summary>
    /// 上拉中
    /// </summary>
    /// <param name="pos"></param>
    protected override void onDraging(Vector2 pos)
    {
        // The hand is placed before the drag is forwarded, so it uses the skill's position from
        // before this drag update.
        Vector3 kpos = m_kUIAuraField.m_kAuraKongFuDic.First().Value.GetPostion();
        SetHandPos(kpos);
        m_kUIAuraField.m_kAuraKongFuDic.First().Value.onDragCallback(pos);
    }

    /// <summary>
    /// 上拉释放
    /// </summary>
    /// <param name="pos"></param>
    protected override void onDragUp(Vector2 pos)
    {
        var cardRoot = m_kUIAuraField.m_kAuraKongFuDic.First().Value;
        var kpos = cardRoot.GetPostion();
        SetHandPos(kpos);
        m_kUIAuraField.m_kAuraKongFuDic.First().Value.onDragUpCallback(pos);
        // Compares the PosIndex of the card captured before the drop with the dictionary's first
        // entry after it. If they match, the hand is queued again at the pre-drop position.
        if (cardRoot.PosIndex == m_kUIAuraField.m_kAuraKongFuDic.First().Value.PosIndex)
        {
            SetHandPos(kpos);
        }
    }

    /// <summary>
    /// A press on the gesture starts the drag on the first skill itself.
    /// </summary>
    protected override void onDragDown(Vector2 pos)
    {
        m_kUIAuraField.m_kAuraKongFuDic.First().Value.onDragDownCallback(pos);
    }
}
