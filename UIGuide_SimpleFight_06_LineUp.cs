/*
 * Guides the player to drag skills out of the aura field's dictionary slots whose keys are above
 * 8. The guide starts on key 9 and forwards each drag event from the guide layer to the
 * UISubAuraKongFu under the current key, while the hand stays on that entry. After every
 * UpdateSkillPos event, it picks the next key above 8, or ends and opens
 * UIGuide_SimpleFight_07_Active when none remain. Update hides several fight elements every frame.
 */
using UnityEngine;
using Common;

public class UIGuide_SimpleFight_06_LineUp : UIGuide_FightCommon
{
    // 对话框
    string m_kDesText = "长按拖拽武学";
    string m_kDesImage;
    UIAuraField m_kUIAuraField;
    int         m_iCurrentSelectAuraindex;
    /// <summary>
    /// This flag stays false if Init returns early; while it is false, Update keeps hiding the
    /// line-up effect.
    /// </summary>
    bool        m_bEnableLineUpGuideEffect;
    // 初始化
    protected override void Init()
    {
        // 出示对话框
        InitGuideInfo(m_kDesText, m_kDesImage);
        // 获取UI对象
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();

        if (m_kUIAuraField == null)
        {
            Common.LoggerLib.Error($"找不到UI资源{nameof(UIAuraField)}");
            return;
        }
        // 强行隐藏按钮
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        // 拖拽过程中小手需要停留在位置上
        m_iCurrentSelectAuraindex = 9;
        // The guide assumes key 9 is present in m_kAuraKongFuDic at this point.
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[9].GetPostion(), true);
        // 激活小红点
        m_kUIObject.SetActive(true);
        m_kUIAuraField.CheckDisplayLineUpGuideEffect();
        // The flag is set after CheckDisplayLineUpGuideEffect, so Update stops overriding that
        // effect.
        m_bEnableLineUpGuideEffect = true;
        // 注册武学栏位更新
        EventLib.AddListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
    }

    public override void End()
    {
        base.End();

        EventLib.RemoveListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
    }

    void onEventCallback_UpdateSkillPos(long iRoleLogicId, int iSource, int iTarget)
    {
        m_iCurrentSelectAuraindex = GetBenchAuraKongFu();
        // A value of -1 means no key above 8 remains, so the guide finishes and hands over to the
        // next step.
        if (m_iCurrentSelectAuraindex != -1)
        {
            SetHandPos((UnityEngine.Vector3)m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
            return;
        }
        End();
        UIManager.Instance.CreateUI<UIGuide_SimpleFight_07_Active>(UI_LAYOUT.Top);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // 强行隐藏天罚
        m_kUIAuraField.RC.Get("Image_Destory")              .SetActive(false);
        m_kUIAuraField.RC.Get("Image_Destory_Left")         .SetActive(false);
        // 强行隐藏按钮
        m_kUIAuraField.RC.Get("Button_CurrentWuXing")       .SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp")                 .SetActive(false);
        // 强行隐藏右下角按钮
        m_kUIAuraField.m_kUISub_FateAndPlayer.RC.Get("Button_FightReport")      .SetActive(false);
        m_kUIAuraField.m_kUISub_FateAndPlayer.RC.Get("Button_FightPlayersInfo") .SetActive(false);
        m_kUIAuraField.m_kUISub_FateAndPlayer.RC.Get("Button_FightChat")        .SetActive(false);
        m_kUIAuraField.m_kUISub_FateAndPlayer.RC.Get("Button_FightEmoji")       .SetActive(false);
        if (!m_bEnableLineUpGuideEffect)
        {
            m_kUIAuraField.DisplayLineUpGuideEffect(0, 0, false);
        }
    }

    // 未上阵队伍中找一个可用格子
    int GetBenchAuraKongFu()
    {
        // The result is the first key above 8 in dictionary enumeration order, not necessarily the
        // smallest. With keys 2, 10 and 12, it is whichever of 10 or 12 is enumerated first; when
        // every key is 8 or lower, it is -1.
        foreach (var item in m_kUIAuraField.m_kAuraKongFuDic)
        {
            if(item.Key > 8)
            {
                return item.Key;
            }
        }
        return -1;
    }

    protected override void onDraging(Vector2 pos)
    {
        // Each drag handler checks the key first, since the entry may have left the dictionary
        // after a move.
        if(!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
            return;
        // The hand is re-pinned to the dragged entry's position before the drag is forwarded.
        SetHandPos((UnityEngine.Vector3)m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragCallback(pos);
    }
    
    protected override void onDragUp(Vector2 pos)
    {
        if(!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
            return;
        UISubAuraKongFu kSubAuraKongFu = m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex];
        SetHandPos(kSubAuraKongFu.GetPostion(), true);
        // The drop can move the entry, so the dictionary is checked again after it.
        kSubAuraKongFu.onDragUpCallback(pos);
        
        if(!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
            return;

        // This compares the captured entry with whatever now sits under the same key; when their
        // PosIndex values match, the hand returns to the captured entry.
        if(kSubAuraKongFu.PosIndex == m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].PosIndex)
        {
            SetHandPos(kSubAuraKongFu.GetPostion(), true);
        }
    }
    
    protected override void onDragDown(Vector2 pos)
    {
        if(!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
            return;        
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragDownCallback(pos);
    }   
}
