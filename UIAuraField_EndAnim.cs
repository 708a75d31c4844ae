/*
 * Plays the closing animation of the aura field for the local player's equipped skills. Start
 * takes the nine line images and their default anchored positions. It then picks one position per
 * skill in the player's fight record, using each skill's grid slot. StartPlayAnim reparents the
 * panel and spawns a trail effect at each picked position. After 0.3 s it fades the lines and
 * flies the trails to one shared target. After dur more seconds it spawns an end effect at that
 * target, ends the panel and broadcasts EquipSkill.
 */
using Common;
using DG.Tweening;
using System.Collections.Generic;
using AutoGen;
using UnityEngine;
using UnityEngine.UI;

public class UIAuraField_EndAnim : UIBase
{
    /// <summary>
    /// Read once, when the object is constructed, and used in Start to choose whose skills are
    /// animated.
    /// </summary>
    public long m_iPlayerlogicID = UserManager.Instance.RoleLogicID;
    private List<GameObject> m_kAuraLineList = new List<GameObject>();
    private List<Vector2> m_kPawnItemDefaultPosList = new List<Vector2>();
    private List<Vector2> m_kPawnItemPosList = new List<Vector2>();

    private GameObject m_kLineNode;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = null;
        base.Start(p);
        m_kLineNode = m_kRcScript.Get("LineNode");

        ReferenceCollector rcs = m_kLineNode.GetComponent<ReferenceCollector>();
        // Names run Image_Line1..Image_Line9 and are stored at index i - 1, so the default
        // position list has nine entries, indexed 0..8.
        for (int i = 1; i <= 9; i++)
        {
            m_kAuraLineList.Add(rcs.Get("Image_Line" + i));
            m_kAuraLineList[i - 1].GetComponent<Image>().color = Color.white;
            Vector2 pos = m_kAuraLineList[i - 1].GetComponent<RectTransform>().anchoredPosition;
            m_kPawnItemDefaultPosList.Add(pos);
        }

        // The skill list comes from the record item returned for int.MaxValue, filtered to
        // m_iPlayerlogicID.
        var fightRecordSkillItemList = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue).GetRoleSkillList(m_iPlayerlogicID);
        int iCount = fightRecordSkillItemList.Count;
        for (int i = 0; i < iCount; i++)
        {
            FightRecordSkillItem kitem = fightRecordSkillItemList[i];
            // The grid slot indexes the default positions, so it must be 0..8; for example slot 4
            // takes the position of Image_Line5.
            m_kPawnItemPosList.Add(m_kPawnItemDefaultPosList[kitem.m_kSkillGridPos]);
        }
    }

    public void StartPlayAnim(GameObject kRoot,float dur)
    {
        m_kUIObject.transform.SetParent(kRoot.transform,false);

        // With no skills nothing is spawned and EquipSkill is never broadcast; the panel just
        // ends.
        if (m_kPawnItemPosList.Count == 0)
        {
            End();
            return;
        }

        float waitDur = 0.3f;
        List<GameObject> effectList = new List<GameObject>();
        Vector3 tar = new Vector3(-350, -150, 0);
        for (int i = 0; i < m_kPawnItemPosList.Count; i++)
        {
            GameObject kEffect = EffectManager.Instance.SpawnEffectHere("Fx_ui_equip_tuowei", m_kLineNode.transform.parent);
            kEffect.transform.localPosition = (Vector2)m_kPawnItemPosList[i];
            effectList.Add(kEffect);
        }
        
        Sequence mySequence = DOTween.Sequence();
        mySequence.AppendInterval(waitDur);

        mySequence.AppendCallback(() =>
        {
            // The sequence keeps running after the panel is destroyed, so each callback checks the
            // flag before touching its objects.
            if(m_bDestory)
                return;
            for (int i = 0; i < m_kAuraLineList.Count; i++)
            {
                Image image = m_kAuraLineList[i].GetComponent<Image>();
                image.DOFade(0, dur);
            }
            for (int i = 0; i < effectList.Count; i++)
            {
                GameObject kGameObject = effectList[i];
                // The three blendable moves add up. The first carries each trail to tar with
                // InQuint easing. The two vertical moves cancel at the end (-posOffx + posOffx =
                // 0), but their easings differ, so mid-flight the path bows up or down before
                // landing exactly on tar.
                kGameObject.transform.DOBlendableLocalMoveBy(tar - kGameObject.transform.localPosition, dur).SetEase(Ease.InQuint);
                // Integer Random.Range excludes its upper bound, so the bow is between -500 and
                // 499 units.
                int posOffx = Random.Range(-500, 500);
                kGameObject.transform.DOBlendableLocalMoveBy(new Vector3(0, -posOffx, 0), dur);
                kGameObject.transform.DOBlendableLocalMoveBy(new Vector3(0, posOffx, 0), dur).SetEase(Ease.OutQuart);
            }
        });

        mySequence.AppendInterval(dur);

        mySequence.AppendCallback(() =>
        {
            if(m_bDestory)
                return;
            // The trails are cleared before the end effect spawns and before End, and EquipSkill
            // is broadcast last.
            EffectManager.Instance.ClearEffect("Fx_ui_equip_tuowei");
            GameObject kEffect = EffectManager.Instance.SpawnEffectHere("Fx_ui_equip_end",m_kLineNode.transform.parent,0.5f);
            kEffect.transform.localPosition = tar;
            this.End();
            EventLib.Broadcast(UIFightScene_Event.EquipSkill);
        });
    }

    public override void End()
    {
        base.End();
        // Also clears trails when End runs on the early-return path, or from outside before the
        // sequence finishes.
        EffectManager.Instance.ClearEffect("Fx_ui_equip_tuowei");
    }

}
