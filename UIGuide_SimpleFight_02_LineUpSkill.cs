/*
 * Guides the player to drag two kong fu entries from UIAuraField.m_kAuraKongFuDic out of keys 2
 * and above and into positions below 2. Drag input is forwarded to the callbacks of the entry
 * under m_iCurrentSelectAuraindex, and the hand marker follows that entry. Each UpdateSkillPos
 * event repoints the hand at the next entry keyed 2 or higher. The second move to a target below 2
 * ends this guide and opens UIGuide_SimpleFight_03_Active.
 */
using Common;
using UnityEngine;
using System.Collections.Generic;

public class UIGuide_SimpleFight_02_LineUpSkill : UIGuide_FightCommon
{
    string m_kDesText = "长按武学拖拽至丹田";
    string m_kDesImage = "Guide_bg_zhezhao_jingmai";
    UIAuraField m_kUIAuraField;
    int m_iCurrentSelectAuraindex = 0;
    bool m_bEnableLineUpGuideEffect = false;
    /// <summary>
    /// Starts at 1 and is compared with 2, so exactly two counted moves finish the guide.
    /// </summary>
    int m_iTargetCount = 1;
    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }

        /////////////置灰相关按键/////////////
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        m_kUIAuraField.SwitchMainPanel(false);

        // The first prompt uses key 9; the dictionary indexer throws if no entry has that key.
        m_iCurrentSelectAuraindex = 9;
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);

        m_kUIObject.SetActive(true);

        m_kUIAuraField.CheckDisplayLineUpGuideEffect();
        // Update's call to DisplayLineUpGuideEffect runs only while this is false, that is, only
        // before Init gets this far.
        m_bEnableLineUpGuideEffect = true;

        EventLib.AddListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
    }

    void onEventCallback_UpdateSkillPos(long iRoleLogicId, int iSource, int iTarget)
    {
        //找到新的临时区的武功，把火苗发过去

        m_iCurrentSelectAuraindex = GetBenchAuraKongFu();

        if (m_iCurrentSelectAuraindex != -1)
        {
            SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
        }

        // Moves whose target is 2 or higher do not count toward the two placements.
        if (iTarget >= 2)
        {
            return;
        }

        // Trace: the first counted move raises the count from 1 to 2, and the second counted move
        // hits this branch and ends the guide.
        if (m_iTargetCount == 2)
        {
            this.End();
            UIManager.Instance.CreateUI<UIGuide_SimpleFight_03_Active>(UI_LAYOUT.Top);
            return;
        }
        m_iTargetCount++;
    }

    public override void Update(float dt)
    {
        base.Update(dt);

        // These controls are hidden again every frame so UIAuraField cannot re-show them during
        // the guide.
        m_kUIAuraField.RC.Get("Image_Destory").SetActive(false);
        m_kUIAuraField.RC.Get("Image_Destory_Left").SetActive(false);
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Button_Exp").SetActive(false);
        if (m_bEnableLineUpGuideEffect == false)
        {
            m_kUIAuraField.DisplayLineUpGuideEffect(0, 0, false);
        }
    }

    int GetBenchAuraKongFu()
    {
        // Takes the first key of 2 or higher in the dictionary's enumeration order, which need not
        // be the smallest such key.
        foreach (KeyValuePair<int, UISubAuraKongFu> kPair in m_kUIAuraField.m_kAuraKongFuDic)
        {
            if (kPair.Key >= 2)
            {
                return kPair.Key;
            }
        }
        return -1;
    }

    protected override void onDraging(Vector2 pos)
    {
        // Entries can change keys after a move, so the selected key may be empty; this guard and
        // the ones below avoid indexing a missing key.
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
        {
            return;
        }
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragCallback(pos);
    }

    protected override void onDragUp(Vector2 pos)
    {
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
        {
            return;
        }
        UISubAuraKongFu kAuraKongFu = m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex];
        SetHandPos(kAuraKongFu.GetPostion(), true);
        kAuraKongFu.onDragUpCallback(pos);

        // onDragUpCallback may move the entry, so the key is checked again before it is read.
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
        {
            return;
        }
        // The hand is reset only when the entry now under the key has the same PosIndex as the
        // dragged one.
        if (kAuraKongFu.PosIndex == m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].PosIndex)
        {
            SetHandPos(kAuraKongFu.GetPostion(), true);
        }
    }

    protected override void onDragDown(Vector2 pos)
    {
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
        {
            return;
        }
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragDownCallback(pos);
    }
}
