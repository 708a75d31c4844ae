/*
 * Drag tutorial that moves skills from bench slots to field slots of m_kAuraKongFuDic. Keys of 8
 * or less count as field slots and higher keys as bench slots. Init starts with key 9 and forwards
 * drag-down, drag and drag-up to that entry while the hand follows it. Each UpdateSkillPos event
 * picks the next bench key. When none is left, this guide ends and opens
 * UIGuide_Fight_13_ActiveFates.
 */
using DG.Tweening;
using UnityEngine;
using Common;

public class UIGuide_Fight_12_LineUpSkil : UIGuide_FightCommon
{
    private string m_kDesImage;
    private string m_kDesText = "长按拖拽武学";
    private UIAuraField m_kUIAuraField;
    /// <summary>
    /// A key into m_kAuraKongFuDic, not a list index. -1 means no bench entry is left.
    /// </summary>
    private int m_iCurrentSelectAuraindex = 0;
    /// <summary>
    /// Set true at the end of Init. After that, Update's branch that turns the line-up effect off
    /// never runs, so the effect from CheckDisplayLineUpGuideEffect stays.
    /// </summary>
    private bool m_bEnableLineUpGuideEffect = false;

    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);

        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        // 9 is the smallest key that GetBenchAuraKongFu treats as a bench slot.
        m_iCurrentSelectAuraindex = 9;
        SetHandPos((Vector3)m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
        m_kUIObject.SetActive(true);
        m_kUIAuraField.CheckDisplayLineUpGuideEffect();
        m_bEnableLineUpGuideEffect = true;
        
        Common.EventLib.AddListener<long,int,int>(FightEvent.UpdateSkillPos,onEventCallback_UpdateSkillPos);
    }

    public override void End()
    {
        base.End();
        Common.EventLib.RemoveListener<long,int,int>(FightEvent.UpdateSkillPos,onEventCallback_UpdateSkillPos);
    }

    private void onEventCallback_UpdateSkillPos(long iRoleLogicId, int iSource, int iTarget)
    {
        // The event arguments are ignored, and the next target is found again from the dictionary.
        m_iCurrentSelectAuraindex = GetBenchAuraKongFu();
        if (m_iCurrentSelectAuraindex != -1)
        {
            SetHandPos((Vector3)m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
        }
        else
        {
            End();
            UIManager.Instance.CreateUI<UIGuide_Fight_13_ActiveFates>(UI_LAYOUT.Top);
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        {
            // The destroy images and the two buttons are turned off every frame during this step.
            m_kUIAuraField.RC.Get("Image_Destory").SetActive(false);
            m_kUIAuraField.RC.Get("Image_Destory_Left").SetActive(false);
            m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
            m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);

            if (!m_bEnableLineUpGuideEffect)
            {
                m_kUIAuraField.DisplayLineUpGuideEffect(0, 0, false);
            }
        }
    }
    
    /// <summary>
    /// Returns the first key above 8 in enumeration order, or -1 if there is none. For example,
    /// keys {3, 8} give -1, which ends the guide.
    /// </summary>
    private int GetBenchAuraKongFu()
    {
        foreach (var kItem in m_kUIAuraField.m_kAuraKongFuDic)
        {
            if (kItem.Key <= 8)//场上
            {
                continue;
            }
            
            return kItem.Key;
        }

        return -1;
    }
    
    protected override void onDraging(Vector2 pos)
    {
        // The selected key may have left the dictionary after a move, so drags are ignored until
        // UpdateSkillPos picks a new key.
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
        {
            return;
        }
        SetHandPos((Vector3)m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragCallback(pos);
    }

    protected override void onDragUp(Vector2 pos)
    {
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
        {
            return;
        }
        var sub = m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex];
        SetHandPos((Vector3)sub.GetPostion(), true);
        // The drop may move the entry away from this key, so the dictionary is checked again
        // before it is read.
        sub.onDragUpCallback(pos);
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
        {
            return;
        }
        
        // If the entry now under the key has the same PosIndex as the dragged one, the hand is put
        // back on it.
        if (sub.PosIndex == m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].PosIndex)
        {
            SetHandPos((Vector3)sub.GetPostion(), true);
        }
    }

    protected override void onDragDown(Vector2 pos)
    {   
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
        {
            return;
        }
        // Only the selected entry gets the press. Other skills do not take part in this step.
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragDownCallback(pos);
    }
}
