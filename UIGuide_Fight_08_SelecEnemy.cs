/*
 * Points the player at another player's entry in the aura field's fate/player panel. Init shows
 * the aura field with its main panel switched off and picks a role whose logic id differs from the
 * local RoleLogicID. It places the hand on that role and plays dialogue 200109. A drag-up selects
 * that role, ends this guide and opens UIGuide_Fight_09_SelecSelf.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGuide_Fight_08_SelecEnemy : UIGuide_FightCommon
{
    private string m_kDesImage;
    private UIAuraField m_kUIAuraField;
    private long m_iEnemyLogicId;

    protected override void Init()
    {
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        m_kUIAuraField.m_kUIObject.SetActive(true);
        m_kUIAuraField.SwitchMainPanel(false);
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        // Takes the first key, in the dictionary's enumeration order, that is not the local role.
        foreach (var kItem in m_kUIAuraField.m_kUISub_FateAndPlayer.m_kPlayerRcDic)
        {
            if (kItem.Key == UserManager.Instance.RoleLogicID)
            {
                continue;
            }
            m_iEnemyLogicId = kItem.Key;
            break;
        }      
        

        InitGuideInfo("点我查看他人经脉", m_kDesImage);
        SetHandPos((Vector3)m_kUIAuraField.m_kUISub_FateAndPlayer.m_kPlayerRcDic[m_iEnemyLogicId].GetPostion(), false);

        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, new object[]
        {
            200109,
            DIALOGUE_TYPE.Guide,
            "",
        }).Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // Repeated every frame so the two buttons stay hidden while this guide runs.
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
    }

    public override void End()
    {
        base.End();
    }

    protected override void onDragUp(Vector2 pos)
    {
        m_kUIAuraField.m_kUISub_FateAndPlayer.onClickButton_SelectRole(m_iEnemyLogicId);
        // This guide ends before the next one is created.
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_09_SelecSelf>(UI_LAYOUT.Top);
    }
}
