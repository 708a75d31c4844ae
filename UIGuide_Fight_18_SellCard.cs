/*
 * Guides the player to sell a bench skill: first tap the item, then tap the garbage button. The
 * target is the first dictionary key above 8. A SelectSkill event sets m_bSelect and moves the
 * hand to m_kButton_Garbage. A touch-up that did not hit an "Image_SmallKongfu" element clears the
 * selection and points back at the item. A drag release either clicks sell or goes to the item's
 * own drag-up, and a SellSkill event for the selected role ends the guide and opens the coin
 * preview guide.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

public class UIGuide_Fight_18_SellCard : UIGuide_FightCommon
{
    string m_kDesImage;
   
    UIAuraField m_kUIAuraField;
    int m_iCurrentSelectAuraindex = 0;
    /// <summary>
    /// True from a selection until the next touch-up off a skill image; it decides what a release
    /// does.
    /// </summary>
    bool m_bSelect = false;
    protected override void Init()
    {
        InitGuideInfo("点击需退还的武学", m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            Common.LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        m_iCurrentSelectAuraindex = GetBenchAuraKongFu();
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion());
        m_kUIObject.SetActive(false);

        var ui = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200121, DIALOGUE_TYPE.Guide, "");
        ui.Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };
        Common.EventLib.AddListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);
        Common.EventLib.AddListener<UISubAuraKongFu>(FightEvent.SelectSkill, onEventCallback_SelectCard);
        Common.EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Up, onEventCallback_TouchInput_Up);

    }
    public override void Update(float dt)
    {
        base.Update(dt);

        if (m_kUIAuraField.m_bDestory)
            return;
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
    }
    public override void End()
    {
        base.End();
        Common.EventLib.RemoveListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);
        Common.EventLib.RemoveListener<UISubAuraKongFu>(FightEvent.SelectSkill, onEventCallback_SelectCard);
        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Up, onEventCallback_TouchInput_Up);

    }
    void onEventCallback_TouchInput_Up(List<string> clickui)
    {
        if (m_kUIAuraField.m_bDestory)
            return;

        // A null hit list counts as a touch outside any skill image.
        if (clickui == null || !clickui.Contains("Image_SmallKongfu"))
        {
            m_bSelect = false;
            if(m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
            {
                SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion());
                // The hand and prompt are reset only if the target item still exists.
                InitGuideInfo("点击需退还的武学", m_kDesImage);
            }
            
        }
    }

    void onEventCallback_SelectCard(UISubAuraKongFu sourceUI)
    {
        m_bSelect = true;
        SetHandPos(m_kUIAuraField.m_kButton_Garbage.transform.position);
        InitGuideInfo("点击退还", m_kDesImage);
    }
    void onEventCallback_SellCard(long iRoleLogicId, int pos, long iLogicId, int iSellPrice)
    {
        // Only a sale by the selected role advances the guide.
        if (UIFight.m_iSelectedRolelogicID != iRoleLogicId)
            return;
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_19_PreviewCoin>(UI_LAYOUT.Top);
    }

    /// <summary>
    /// Returns the first key above 8 in dictionary enumeration order, or -1 if there is none.
    /// </summary>
    int GetBenchAuraKongFu()
    {
        foreach (var ui in m_kUIAuraField.m_kAuraKongFuDic)
        {
            if (ui.Key > 8)
                return ui.Key;
        }
        return -1;
    }

    protected override void onDraging(Vector2 pos)
    {
       
    }
    protected override void onDragUp(Vector2 pos)
    {
        // With a skill selected, the release clicks sell rather than the item.
        if(m_bSelect)
        {
            m_kUIAuraField.onClickButtonSellCard();
            return;
        }
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragUpCallback(pos);

    }
    protected override void onDragDown(Vector2 pos)
    {
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
            return;
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragDownCallback(pos);
    }
}
