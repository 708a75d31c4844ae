/*
 * Nine clicks, counted by m_iStep: buy shop entries 0 to 3, refresh the shop, then buy entries 0
 * to 3 again. m_iStep picks both the hand target (GetHandPos) and what onDragUp does. The step
 * moves forward only when a PaySkill or UpdateShop event arrives, not when the click happens.
 * After the last click, dialogue 200115 plays and its end unpauses and hides the guide. Only after
 * that does ReadlyState lead to UIGuide_Fight_15_PayMoreSkill. While the aura field is not
 * destroyed, Update keeps its main panel on and hides several of its controls every frame.
 */
using DG.Tweening;
using UnityEngine;
using Common;

public class UIGuide_Fight_14_ComposeSkill : UIGuide_FightCommon
{
    private string m_kDesText = "点击兑换武学";
    private string m_kDesImage;
    /// <summary>
    /// Steps 0 to 3 and 5 to 8 are shop purchases, and step 4 is the refresh. Above 8, GetHandPos
    /// returns Vector2.zero and onDragUp does nothing.
    /// </summary>
    private int m_iStep;
    private UIAuraField m_kUIAuraField;


    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);

        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        
        // The aura field UI is made active so the shop entry used for the hand exists on screen.
        m_kUIAuraField.m_kUIObject.SetActive(true);
        // Sets the hand for step 0 (shop entry 0). The guide object then stays hidden until
        // dialogue 200114 ends.
        SetHandPos(GetHandPos(),true);
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, new object[]
        {
            200114,
            DIALOGUE_TYPE.Guide,
            new[]{"Guide_pic_zhezhao_3h1","",},
        }).Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };
        
        // Both PaySkill and UpdateShop advance m_iStep, and their arguments are ignored, so an
        // event from any player counts.
        Common.EventLib.AddListener<long, long, int, int,bool>(FightEvent.PaySkill,onEventCallback_PayCard);
        Common.EventLib.AddListener<long>(FightEvent.UpdateShop,onEventCallback_UpdateShop);
        Common.EventLib.AddListener<int>(FightEvent.ReadlyState,onEventCallback_ReadlyState);
        Common.EventLib.AddListener(FightEvent.ActionState,onEventCallback_ActionState);
        Common.EventLib.AddListener(FightEvent.SumaryState,onEventCallback_SumaryState);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // The m_bDestory check stops the per-frame changes once the aura field is destroyed.
        if (m_kUIAuraField != null && !m_kUIAuraField.m_bDestory)
        {
            m_kUIAuraField.SwitchMainPanel(true); //退出打坐进度判断
            m_kUIAuraField.RC.Get("Image_Destory").SetActive(false);
            m_kUIAuraField.RC.Get("Image_Destory_Left").SetActive(false);
            m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
            m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
            m_kUIAuraField.DisplayLineUpGuideEffect(0,0,false);
        }
    }

    /// <summary>
    /// Besides returning the target, this sets the guide text. At step 4 it also turns the refresh
    /// button on. Steps 5 to 8 map to shop entries step minus 5: for example, step 6 gives entry 1.
    /// </summary>
    private Vector2 GetHandPos()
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
            case 4:
                InitGuideInfo("点击刷新卷轴", m_kDesImage);
                // The refresh button is activated here and only here, just before the hand points
                // at it.
                m_kUIAuraField.RC.Get("Button_Refresh").SetActive(true);
                return m_kUIAuraField.m_kButtonRefresh.transform.position;
            case 5:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[0].GetPostion();
            case 6:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[1].GetPostion();
            case 7:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[2].GetPostion();
            case 8:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[3].GetPostion();
            default:
                return Vector2.zero;
        }
    }

    public override void End()
    {
        base.End();
        Common.EventLib.RemoveListener<long, long, int, int,bool>(FightEvent.PaySkill,onEventCallback_PayCard);
        Common.EventLib.RemoveListener<long>(FightEvent.UpdateShop,onEventCallback_UpdateShop);
        Common.EventLib.RemoveListener<int>(FightEvent.ReadlyState,onEventCallback_ReadlyState);
        Common.EventLib.RemoveListener(FightEvent.ActionState,onEventCallback_ActionState);
        Common.EventLib.RemoveListener(FightEvent.SumaryState,onEventCallback_SumaryState);
    }
    private void onEventCallback_ActionState()
    {
        ReqPause(false);
    }
    
    private void onEventCallback_SumaryState()
    {
        ReqPause(false);
    }
    private void onEventCallback_ReadlyState(int iRound)
    {
        // While m_bHide is not set, ReadlyState events are dropped and not replayed later.
        if (m_bHide)
        {
            UtilsLib.InvokeDelay(() =>
            {
                End();
                UIManager.Instance.CreateUI<UIGuide_Fight_15_PayMoreSkill>(UI_LAYOUT.Top);
            },new WaitWhile(() => UIManager.Instance.GetSingleUI<UIAuraField>() == null));   
        }
    }
    
    private void onEventCallback_UpdateShop(long playerlogicId)
    {
        m_iStep++;
        // The second argument is false only at step 4, the refresh button, and true for every shop
        // entry.
        SetHandPos(GetHandPos(), m_iStep == 4 ? false : true);
    }
    
    private void onEventCallback_PayCard(long iRoleLogicId,long eventCardLogicID,int eventCardConfigID,int eventCardStarLevel,bool eventbUseCompose)
    {
        m_iStep++;
        // For example, the purchase at step 3 raises PaySkill, so m_iStep becomes 4 and the hand
        // moves to the refresh button.
        SetHandPos(GetHandPos(), m_iStep == 4 ? false : true);
    }

    protected override void onDragUp(Vector2 pos)
    {
        // This only performs the click. If the event never arrives, m_iStep stays the same and the
        // next drag-up repeats the same action.
        switch (m_iStep)
        {
            case 0:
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
                break;
            case 4:
                m_kUIAuraField.onClickButton_UpdateShop();
                break;
            case 5:
                m_kUIAuraField.m_kShopKongFuList[0].onClickButtonDoShop(0);
                break;
            case 6:
                m_kUIAuraField.m_kShopKongFuList[1].onClickButtonDoShop(1);
                break;
            case 7:
                m_kUIAuraField.m_kShopKongFuList[2].onClickButtonDoShop(2);
                break;
            case 8:
                m_kUIAuraField.m_kShopKongFuList[3].onClickButtonDoShop(3);
                // The dialogue opens right after the click, without waiting for PaySkill. If that
                // event then arrives, m_iStep becomes 9 and GetHandPos falls through to its
                // default.
                m_kUIObject.SetActive(false);
                UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, new object[]
                {
                    200115,
                    DIALOGUE_TYPE.Guide,
                    "",
                }).Action_DialogueEnd = () =>
                {
                    // Ending the dialogue resumes the fight and hides the guide. Only after this
                    // will onEventCallback_ReadlyState act.
                    ReqPause(false);
                    m_kUIObject.SetActive(true);
                    Hide();
                };
                break;
        }
    }
}
