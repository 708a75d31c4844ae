/*
 * Drives the tutorial step that first buys experience and then four shop entries. At step 0, the
 * hand points at the exp button and each drag-up clicks it. EnhanceExp events for the selected
 * role update the guide text, and a level-up at level 5 moves to step 1 on shop entry 0. At steps
 * 1 to 4, each drag-up buys entry m_iStep-1 and advances the step. After the purchase at step 4,
 * the guide ends and opens UIGuide_SimpleFight_06_LineUp.
 */
using Common;
using Protocol;
using UnityEngine;

public class UIGuide_SimpleFight_05_FatesUp : UIGuide_FightCommon
{
    int                     m_iStep;
    UIAuraField             m_kUIAuraField;

    protected override void Init()
    {
        InitGuideInfo("点击兑换经脉经验，每次花费5红玉");
        // 获取UI对象
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            Common.LoggerLib.Error($"找不到UI资源{nameof(UIAuraField)}");
            return;
        }

        // The aura field is made visible but switched off its main panel, so the exp button can be
        // guided first.
        m_kUIAuraField.m_kUIObject.SetActive(true);
        // 返回主面板
        m_kUIAuraField.SwitchMainPanel(false);
        // 修改引导手的起始位置
        SetHandPos(m_kUIAuraField.m_kButtonExp.transform.position, true);
        // 引导手关闭
        m_kUIObject.SetActive(false);

        // 出示兑换血瓶对话框
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 210108, DIALOGUE_TYPE.Guide, "Guide_pic_zhezhao_lianxie").Action_DialogueEnd = () =>
        {
            // The exp button and the guide hand are revealed only once the dialogue 210108 ends.
            m_kUIAuraField.RC.Get("Button_Exp").SetActive(true);
            m_kUIObject.SetActive(true);
        };

        // 注册Event
        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.AddListener<long, int, int, int, bool>(FightEvent.EnhanceExp, onEventCallback_EnhanceExp);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // Once the aura field is flagged destroyed, Update stops touching it.
        if (m_kUIAuraField.m_bDestory)
        {
            return;
        }
        // Only at step 1 is the main panel forced on each frame, which matches where the hand
        // moves to the shop list.
        if (m_iStep == 1)
        {
            // 出示界面
            m_kUIAuraField.SwitchMainPanel(true);
        }

        // 强行隐藏按钮
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);

        // 强行隐藏右下角按钮
        m_kUIAuraField.m_kUISub_FateAndPlayer.RC.Get("Button_FightReport").SetActive(false);
        m_kUIAuraField.m_kUISub_FateAndPlayer.RC.Get("Button_FightPlayersInfo").SetActive(false);
        m_kUIAuraField.m_kUISub_FateAndPlayer.RC.Get("Button_FightChat").SetActive(false);
        m_kUIAuraField.m_kUISub_FateAndPlayer.RC.Get("Button_FightEmoji").SetActive(false);

        // 强行隐藏小红点
        m_kUIAuraField.DisplayLineUpGuideEffect(0, 0, false);
    }

    public override void End()
    {
        base.End();

        // 取消Event
        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.RemoveListener<long, int, int, int, bool>(FightEvent.EnhanceExp, onEventCallback_EnhanceExp);
    }
    void onEventCallback_EnhanceExp(
        long iRoleLogicId,
        int iCost,
        int m_iCurrentExp,
        int m_iCurrentLevel,
        bool bLevelUp)
	{
        // Events for any role other than the selected one are ignored.
        if (UIFight.m_iSelectedRolelogicID != iRoleLogicId)
            return;

        InitGuideInfo("继续点击兑换");
        // 兑换血瓶等级变更（5->6），
        if (bLevelUp && m_iCurrentLevel == 5)
		{
            InitGuideInfo("点击兑换武学");
            SetHandPos(m_kUIAuraField.m_kShopKongFuList[0].GetPostion(), true);
            m_iStep++;
        }
    }

    void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
    }

    protected override void onDragUp(Vector2 pos)
    {
        if (m_iStep == 0)
        {
            m_kUIAuraField.onClickButtonButtonExp();
            return;
        }
        else if(m_iStep >= 1 && m_iStep < 4)
        {
            m_kUIAuraField.m_kShopKongFuList[m_iStep-1].onClickButtonDoShop(m_iStep - 1);
            m_iStep++;
            InitGuideInfo("点击兑换武学");
            SetHandPos(m_kUIAuraField.m_kShopKongFuList[m_iStep-1].GetPostion(), true);
            return;
        }
        else if(m_iStep == 4)
        {
            // At step 4 the drag-up buys entry 3, which is the fourth purchase; the step is not
            // incremented before this guide ends.
            m_kUIAuraField.m_kShopKongFuList[m_iStep - 1].onClickButtonDoShop(m_iStep - 1);
            End();
            UIManager.Instance.CreateUI<UIGuide_SimpleFight_06_LineUp>(UI_LAYOUT.Top);
            return;
        }
    }
}
