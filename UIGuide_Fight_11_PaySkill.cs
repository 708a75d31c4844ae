/*
 * Second purchase step: points the hand at shop entry 1, and a drag-up buys it. When PaySkill
 * fires, this guide ends and opens UIGuide_Fight_12_LineUpSkil. Update keeps the main panel on and
 * the line-up guide effect off every frame.
 */
using DG.Tweening;
using UnityEngine;
using Common;

public class UIGuide_Fight_11_PaySkill : UIGuide_FightCommon
{
    private string m_kDesImage;
    private string m_kDesText = "点击兑换武学";
    /// <summary>
    /// Fixed at 1, so this step always targets the second shop entry.
    /// </summary>
    private int m_iShopIndex = 1;
    
    /// <summary>
    /// Readable from outside but set only in Init.
    /// </summary>
    public UIAuraField m_kUIAuraField { get; private set; }

    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);

        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        
        SetHandPos((Vector3)m_kUIAuraField.m_kShopKongFuList[m_iShopIndex].GetPostion(),true);
        // Registered only if the aura field was found. End removes it either way.
        Common.EventLib.AddListener<long,long,int,int,bool>(FightEvent.PaySkill,onEventCallback_PayCard);
    }
    public override void Update(float dt)
    {
        base.Update(dt);
        {
            m_kUIAuraField.SwitchMainPanel(true); //退出打坐进度判断             
            // Turned off every frame while this step runs.
            m_kUIAuraField.DisplayLineUpGuideEffect(0,0,false);    
        }  
    }

    public override void End()
    {
        base.End();
        Common.EventLib.RemoveListener<long,long,int,int,bool>(FightEvent.PaySkill,onEventCallback_PayCard);
    }
    
    /// <summary>
    /// Ignores the event arguments: any PaySkill event moves to the next guide.
    /// </summary>
    private void onEventCallback_PayCard(long iRoleLogicId,long eventCardLogicID,int eventCardConfigID,int eventCardStarLevel,bool eventbUseCompose)
    {
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_12_LineUpSkil>(UI_LAYOUT.Top);
    }
    
    protected override void onDragUp(Vector2 pos)
    {
        m_kUIAuraField.m_kShopKongFuList[m_iShopIndex].onClickButtonDoShop(m_iShopIndex);
    }
}
