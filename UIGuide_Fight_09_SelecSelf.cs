/*
 * Points the hand at the fate/player panel's return-self button, and a drag-up selects the local
 * role. That drag-up then ends this guide, opens UIGuide_Fight_10_PaySkill and calls
 * onClickSwitchMainPanel on the aura field.
 */
using DG.Tweening;
using UnityEngine;
using Common;

public class UIGuide_Fight_09_SelecSelf : UIGuide_FightCommon
{
    private string m_kDesImage;
    private string m_kDesText = "观察完成后，点击返回自己经脉";
    private UIAuraField m_kUIAuraField;
    
    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);

        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            LoggerLib.Error("找不到UI资源UIFight");
            return;
        }

        SetHandPos(m_kUIAuraField.m_kUISub_FateAndPlayer.m_kButton_ReturnSelf.transform.position, false);
        
        // Shown at once, because this step plays no dialogue.
        m_kUIObject.SetActive(true);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // Hidden again every frame, as in the other aura field guide steps.
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
    }

    public override void End()
    {
        base.End();
    }

    protected override void onDragUp(Vector2 pos)
    {
        m_kUIAuraField.m_kUISub_FateAndPlayer.onClickButton_SelectRole(UserManager.Instance.RoleLogicID);   
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_10_PaySkill>(UI_LAYOUT.Top);
        // Called after this guide has ended and the next one has been created.
        m_kUIAuraField.onClickSwitchMainPanel();
    }
}
