/*
 * Drives one fight tutorial step that points a guide hand at shop entries 0 to 3 in turn. Init
 * shows the guide text, places the hand, and keeps the hand hidden until the dialogue 210107 ends.
 * m_iStep counts progress: each PaySkill or UpdateShop event increments it and moves the hand
 * through GetHandPos. A drag-up performs the shop click for the current step, and the click at
 * step 3 also unpauses and hides this guide. After the guide is hidden, the next ReadlyState waits
 * until a UIAuraField exists, then ends this guide and opens UIGuide_SimpleFight_05_FatesUp.
 */
using UnityEngine;
using Common;

public class UIGuide_SimpleFight_04_ComposeSkill : UIGuide_FightCommon
{
    // 对话框
    string m_kDesText = "点击兑换武学";
    string m_kDesImage;
    int                     m_iStep;
    UIAuraField             m_kUIAuraField;
    UIFight                 m_kUIFight;
    // 初始化
    protected override void Init()
    {
        // 出示对话框
        InitGuideInfo(m_kDesText, m_kDesImage);
        // 获取UI对象
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        // When the aura field is missing, Init returns before the hand is placed or any event
        // listener is registered.
        if (m_kUIAuraField == null)
        {
            Common.LoggerLib.Error($"找不到UI资源{nameof(UIAuraField)}");
            return;
        }
        m_kUIAuraField.m_kUIObject.SetActive(true);
        // 修改引导手的起始位置
        SetHandPos(GetHandPos(), true);
        // 引导手关闭
        m_kUIObject.SetActive(false);
        // Registering Action_DialogueEnd reactivates the guide object that was deactivated just
        // above.
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 210107, DIALOGUE_TYPE.Guide, "Guide_pic_zhezhao_3h1").Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };
        // 注册Event
        EventLib.AddListener<long,long,int,int,bool>(FightEvent.PaySkill      , onEventCallback_PayCard);
        EventLib.AddListener<long>                  (FightEvent.UpdateShop    , onEventCallback_UpdateShop);
        EventLib.AddListener<int>                   (FightEvent.ReadlyState   , onEventCallback_ReadlyState);
        EventLib.AddListener                        (FightEvent.ActionState   , onEventCallback_ActionState);
        EventLib.AddListener                        (FightEvent.SumaryState   , onEventCallback_SumaryState);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // While the aura field exists and is not flagged destroyed, it is forced onto its main
        // panel with these elements hidden every frame; the return then skips the UIFight part
        // below.
        if (m_kUIAuraField != null && !m_kUIAuraField.m_bDestory)
        {
            m_kUIAuraField.SwitchMainPanel(true);
        
            // 强行隐藏限给我主面板没有的物件
            m_kUIAuraField.RC.Get("Image_Destory")              .SetActive(false);
            m_kUIAuraField.RC.Get("Image_Destory_Left")         .SetActive(false);
        
            // 强行隐藏按钮
            m_kUIAuraField.RC.Get("Button_CurrentWuXing")       .SetActive(false);
            m_kUIAuraField.RC.Get("Button_Exp")                 .SetActive(false);
        
            // 强行隐藏小红点
            m_kUIAuraField.DisplayLineUpGuideEffect(0, 0, false);
            // 强行隐藏右上角人界面
            m_kUIAuraField.RC.Get("UISub_FateAndPlayer_Root").SetActive(false);
            return;
        }
        // UIFight is looked up only once and cached for later frames.
        if (m_kUIFight == null)
        {
            m_kUIFight = UIManager.Instance.GetSingleUI<UIFight>();
        }
        // 强行隐藏右下角按钮
        m_kUIFight.m_kUISub_FateAndPlayer.RC.Get("Button_FightReport")      .SetActive(false);
        m_kUIFight.m_kUISub_FateAndPlayer.RC.Get("Button_FightPlayersInfo") .SetActive(false);
        m_kUIFight.m_kUISub_FateAndPlayer.RC.Get("Button_FightChat")        .SetActive(false);
        m_kUIFight.m_kUISub_FateAndPlayer.RC.Get("Button_FightEmoji")       .SetActive(false);
    }

    /// <summary>
    /// The hand position comes from the shop entry whose index equals m_iStep, so m_kShopKongFuList
    /// needs at least four entries. Each of these cases also resets the guide text.
    /// </summary>
    Vector2 GetHandPos()
    {
        switch (m_iStep)
        {
            case 0:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[0].GetPostion();
            case 1:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[1].GetPostion();
            case 2:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[2].GetPostion();
            case 3:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[3].GetPostion();
            default:
                // Step 4 and beyond fall here and yield Vector2.zero.
                return Vector2.zero;
        }
    }

    public override void End()
    {
        base.End();
    
        // 取消Event
        EventLib.RemoveListener<long,long,int,int,bool>(FightEvent.PaySkill        , onEventCallback_PayCard);
        EventLib.RemoveListener<long>(FightEvent.UpdateShop , onEventCallback_UpdateShop);
        EventLib.RemoveListener<int>                   (FightEvent.ReadlyState   , onEventCallback_ReadlyState);
        EventLib.RemoveListener                        (FightEvent.ActionState   , onEventCallback_ActionState);
        EventLib.RemoveListener                        (FightEvent.SumaryState   , onEventCallback_SumaryState);
    }
    // 行动结束了 就发包吧
    void onEventCallback_ActionState()
    {
        // ReqPause(false) unpauses at both the action stage and the summary stage.
        ReqPause(false);
    }
    // 结束结束了 就发包吧
    void onEventCallback_SumaryState()
    {
        ReqPause(false);
    }
    void onEventCallback_ReadlyState(int iRound)
    {
        // 自动关闭自身
        if (m_bHide)
        {
            // 出示兑换血瓶引导
            UtilsLib.InvokeDelay(()=>
            {
                End();
                UIManager.Instance.CreateUI<UIGuide_SimpleFight_05_FatesUp>(UI_LAYOUT.Top);
            },
            new WaitWhile(() =>
            {
                return UIManager.Instance.GetSingleUI<UIAuraField>() == null;
            })
            );
        }
    }
    void onEventCallback_UpdateShop(long playerlogicId)
    {
        m_iStep++;
        // The second argument is false only at step 4, which is also where GetHandPos returns
        // Vector2.zero. For example, step 3 plus one event gives step 4, so the hand goes to zero
        // with false.
        SetHandPos(GetHandPos(), m_iStep != 4);
    }

    void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        m_iStep++;
        SetHandPos(GetHandPos(), m_iStep != 4);
    }
    
    protected override void onDragUp(Vector2 pos)
    {
        // 进入步骤
        switch (m_iStep)
        {
            case 0:
                // Each case uses the step value both as the list index and as the argument passed
                // to onClickButtonDoShop.
                m_kUIAuraField.m_kShopKongFuList[0].onClickButtonDoShop(0);
                break;
            case 1:
                m_kUIAuraField.m_kShopKongFuList[1].onClickButtonDoShop(1);
                break;
            case 2:
                m_kUIAuraField.m_kShopKongFuList[2].onClickButtonDoShop(2);
                break;
            case 3:
                m_kUIAuraField.m_kShopKongFuList[3].onClickButtonDoShop(3);
                // The last purchase also unpauses and hides the guide, which lets
                // onEventCallback_ReadlyState move on.
                ReqPause(false);
                Hide();
                break;
            default:
                break;
        }
    }    
}
