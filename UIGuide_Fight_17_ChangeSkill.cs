/*
 * Guides the player to drag bench skills onto the line-up on UIAuraField. GetBenchAuraKongFu picks
 * the grid key of the player's best bench skill, but only when that skill has more than one star.
 * The drag overrides pass touches to the item at that key, so the screen's own drag code moves it.
 * After each UpdateSkillPos event the target is picked again; when none is left, the guide ends
 * and opens the sell guide. Once, with the line-up full and a better-than-one-star skill still on
 * the bench, one-star line-up skills are marked with an effect and an extra dialogue prompts a
 * replacement.
 */
using Common;
using UnityEngine;

public class UIGuide_Fight_17_ChangeSkill : UIGuide_FightCommon
{
    string m_kDesImage;
   
    UIAuraField m_kUIAuraField;
    /// <summary>
    /// Key into m_kAuraKongFuDic, or -1 when no bench skill qualifies.
    /// </summary>
    int m_iCurrentSelectAuraindex = 0;
    /// <summary>
    /// Makes the full line-up marking and its dialogue happen at most once.
    /// </summary>
    bool m_bPlayed = false;
    /// <summary>
    /// Holds the last marker effect spawned; End clears it.
    /// </summary>
    GameObject level1SignFx;
    protected override void Init()
    {
        InitGuideInfo("长按拖拽上阵", m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            Common.LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        m_iCurrentSelectAuraindex = GetBenchAuraKongFu();
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion());
        m_kUIObject.SetActive(false);

        var ui = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200119, DIALOGUE_TYPE.Guide, "");
        ui.Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
            // The screen's line-up guide effect is switched on only after the dialogue ends.
            m_kUIAuraField.CheckDisplayLineUpGuideEffect();
        };
        Common.EventLib.AddListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
       
    }

    public override void End()
    {
        base.End();
        Common.EventLib.RemoveListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
        if (level1SignFx != null)
        {
            EffectManager.Instance.ClearEffect( level1SignFx);
        }

    }
    void onEventCallback_UpdateSkillPos(long iRoleLogicId, int iSource, int iTarget)
    {
        // This is the player's own role item, despite the variable name.
        FightRoleItem enemy = FightManager.Instance.FightPlayerRoleItem;

        // The marking applies when every line-up slot is filled and the best bench skill has more
        // than one star.
        if (!m_bPlayed && enemy.m_iCurrentLineUpCount == enemy.m_iMaxLineUpCount
            && enemy.BestBenchSkillItemIndex.m_kSkillItem.m_iStarLevel > 1)
        {
            // Scans list indices 0 to 8 and spawns the marker on the aura item at the same key;
            // the null-conditional skips empty points.
            for (int i = 0; i < 9; ++i)
            {
                FightRoleSkillPoint skill = enemy.m_kRoleSkillPointList[i];
                if (skill?.m_kSkillItem != null)
                {
                    if (skill.m_kSkillItem.m_iStarLevel == 1)
                    {
                        level1SignFx = EffectManager.Instance.SpawnChildEffect("Fx_ui_zhiyin2",  m_kUIAuraField.m_kAuraKongFuDic[i].GetObject().transform, -1, "");
                    }
                }
            }
            InitGuideInfo("拖拽中级武学替换初级武学", m_kDesImage);
            m_bPlayed = true;

            m_kUIObject.SetActive(false);
            var ui = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200120, DIALOGUE_TYPE.Guide, "");
            ui.Action_DialogueEnd = () =>
            {
                m_kUIObject.SetActive(true);
            };
            
        }

        // Picked again after every move, because the drop may have moved the target or changed
        // which bench skill is best.
        m_iCurrentSelectAuraindex = GetBenchAuraKongFu();
        if (m_iCurrentSelectAuraindex != -1)
        {
            SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion());
            return;
        }

        // Reached when the best bench skill has one star or its grid position has no item, so no
        // target is left.
        End();

        UIManager.Instance.CreateUI<UIGuide_Fight_18_SellCard>(UI_LAYOUT.Top);

    }
    public override void Update(float dt)
    {
        base.Update(dt);

        if (m_kUIAuraField.m_bDestory)
            return;
        m_kUIAuraField.RC.Get("Button_CurrentWuXing").SetActive(false);
        m_kUIAuraField.RC.Get("Image_Destory").SetActive(false);
        m_kUIAuraField.RC.Get("Image_Destory_Left").SetActive(false);
    }
    /// <summary>
    /// Returns the best bench skill's grid position only if the dictionary has that key. Example: a
    /// two-star skill at grid 12 returns 12, and a one-star skill returns -1.
    /// </summary>
    int GetBenchAuraKongFu()
    {
        FightRoleSkillPoint kSkillPoint =  FightManager.Instance.FightPlayerRoleItem.BestBenchSkillItemIndex;
        if (kSkillPoint.m_kSkillItem.m_iStarLevel == 1)
        {
            return -1;
        }

        foreach(var ui in m_kUIAuraField.m_kAuraKongFuDic)
        {
            if(ui.Key == kSkillPoint.m_kSkillGridPos)
            {
                return ui.Key;
            }
        }
        return -1;
    }

    protected override void onDraging(Vector2 pos)
    {
        // Touches are ignored when the target key is missing, for example -1.
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
            return;
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion());
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragCallback(pos);
    }
    protected override void onDragUp(Vector2 pos)
    {
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
            return;
        var ui = m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex];
        SetHandPos(ui.GetPostion());
        ui.onDragUpCallback(pos);
        // The drop may move the item away from its key, so the key is checked again before it is
        // read.
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
            return;
        // The item captured before the drop is compared with whatever now sits at the key; the
        // hand snaps back only if both have the same position index.
        if (ui.PosIndex == m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].PosIndex)
            SetHandPos(ui.GetPostion());

    }
    protected override void onDragDown(Vector2 pos)
    {
        if (!m_kUIAuraField.m_kAuraKongFuDic.ContainsKey(m_iCurrentSelectAuraindex))
            return;
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragDownCallback(pos);
    }
}
