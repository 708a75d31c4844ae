/*
 * Shows one skill card on the aura field grid, drawn through one of two visual roots: grid
 * positions up to 8 use the upper root and higher positions use the lower root. StartInfo copies
 * the skill record's config, star, stage, level and grid position, then calls Start, which
 * resolves both roots, subscribes to team wu-xing changes, registers drag callbacks and parents
 * the card before drawing it. While dragged, the card sits in panel 3 and follows the pointer. On
 * release it returns to its layer panel and broadcasts the drag event with itself.
 */
using UnityEngine;
using Protocol;
using System.Collections.Generic;
using UnityEngine.UI;
using Common;
using DG.Tweening;
using System;

public class UIJiangHuAuraField_AuraItem : UISubBase
{
    /// <summary>
    /// Positions 8 and below, including negatives, use _UpRoot, which RefreshInfo treats as the
    /// in-battle look; 9 and above use _DownRoot.
    /// </summary>
    ReferenceCollector CurrentRC { get { if (m_iPosIndex <= 8) return _UpRoot; else return _DownRoot; } }

    GameObject m_kText;
    public ST_JIANGHU_SKILL_ITEM m_kJiangHuSkillItem;
    public int m_iConfigID;
    public int m_iStarLevel;
    public int m_iSkillStage;
    public int m_iSkillLevel;
    public int m_iPosIndex;
    bool m_bDrag;
    List<GameObject> m_kPanelAuraKongFuList;
    GameObject m_kPlanel_Effect;
    DragComponent m_kDrag;
    ReferenceCollector _UpRoot;
    ReferenceCollector _DownRoot;
    /// <summary>
    /// Call this rather than Start directly, because Start reads m_iConfigID and m_iPosIndex, which
    /// only this method fills; the panel list needs at least four entries because RefreshParent can
    /// index 3.
    /// </summary>
    public void StartInfo(ST_JIANGHU_SKILL_ITEM kSkillItem, List<GameObject> kPanelAuraKongFuList, bool bDrag = true)
    {
        m_kJiangHuSkillItem = kSkillItem;
        m_iConfigID = kSkillItem.ConfigID;
        m_iStarLevel = kSkillItem.StarLevel;
        m_iSkillStage = kSkillItem.Stage;
        m_iSkillLevel = kSkillItem.Level;
        m_iPosIndex = kSkillItem.GridPos;
        m_bDrag = bDrag;
        m_kPanelAuraKongFuList = kPanelAuraKongFuList;
        Start();
    }
    Config_Skill_Object m_kObject;
    /// <summary>
    /// Stays 0 until SwitchWuxing runs; RefreshInfo reuses it whenever the card is redrawn.
    /// </summary>
    int m_kwuXing;
    public override void Start(params object[] p)
    {
        base.Start(p);
        _UpRoot = m_kRcScript.Get<GameObject>("UpRoot").GetComponent<ReferenceCollector>();
        _DownRoot = m_kRcScript.Get<GameObject>("DownRoot").GetComponent<ReferenceCollector>();
        EventLib.AddListener<int, int>(UIJiangHuAuraField_Event.TeamWuXingChange, onEventCallback_TeamWuXingChange);

        m_kPlanel_Effect = m_kRcScript.Get("Planel_Effect");

        m_kDrag = m_kUIObject.GetComponent<DragComponent>();
        m_kDrag.RegisterUpCallback(onDragUpCallback);
        m_kDrag.RegisterDownCallback(onDragDownCallback);
        m_kDrag.RegisterDragCallback(onDragCallback);
        // Must be loaded before RefreshInfo reads iQuality and before SellPrice reads iCost.
        m_kObject = Config_Skill.Instance.Get(m_iConfigID);
        RefreshParent();
        RefreshInfo();
    }

    /// <summary>
    /// The config ID is ignored, so every team wu-xing change updates this card's mark.
    /// </summary>
    private void onEventCallback_TeamWuXingChange(int configID, int iWuXing)
    {
        SwitchWuxing(iWuXing);
    }

    /// <summary>
    /// 刷新基础信息
    /// </summary>
    void RefreshInfo()
    {
        // Only the root matching the current position is shown, and its selection highlight is
        // reset. The quality sprite name joins battle or ready with iQuality minus 10, so quality
        // 12 on an upper position gives pic_qichang_battle_2.
        bool isInBattle = CurrentRC == _UpRoot;
        _UpRoot.gameObject.SetActive(isInBattle);
        _DownRoot.gameObject.SetActive(!isInBattle);
        CurrentRC.Get("Image_Select").SetActive(false);

        // 图标
        UILib.SetSmallSkillIcon(CurrentRC.Get<GameObject>("Image_SmallKongfu").GetComponent<Image>(), m_iConfigID, m_iStarLevel);
        // 品质
        var qualityBgName = $"pic_qichang_{(isInBattle ? "battle" : "ready")}_{m_kObject.iQuality - 10}";
        CurrentRC.Get<GameObject>("Image_Quality").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(qualityBgName, "DynUI_Utility");
        // 五行
        CurrentRC.Get<GameObject>("Image_Mark").GetComponent<Image>().sprite = UILib.GetWuXingMarkSprite(m_iConfigID, m_kwuXing);
    }

    /// <summary>
    /// Both roots are updated and the value is stored, so the mark stays right whichever root a
    /// later RefreshInfo shows.
    /// </summary>
    public void SwitchWuxing(int wuXing)
    {
        m_kwuXing = wuXing;
        _DownRoot.Get<GameObject>("Image_Mark").GetComponent<Image>().sprite = UILib.GetWuXingMarkSprite(m_iConfigID, wuXing);
        _UpRoot.Get<GameObject>("Image_Mark").GetComponent<Image>().sprite = UILib.GetWuXingMarkSprite(m_iConfigID, wuXing);
    }
    public string SellPrice()
    {
        // Price is iCost times COMPOSE_COUNT to the power of star minus 1; with COMPOSE_COUNT 3,
        // star 3 and cost 2 that is 3^2 = 9, giving "18".
        int compse_count = (int)System.Math.Pow(FightConfig.COMPOSE_COUNT, m_iStarLevel - 1);
        return (m_kObject.iCost * compse_count).ToString();
    }

    public override void Update(float dt)
    {

    }
    public override void End()
    {
        EventLib.RemoveListener<int, int>(UIJiangHuAuraField_Event.TeamWuXingChange, onEventCallback_TeamWuXingChange);
        EffectManager.Instance.ClearEffect("Fx_hecheng");
        EffectManager.Instance.ClearEffect("Fx_ui_xiaorenruchang");
        m_kDrag.ClearRegisterCallback();
        base.End();
    }
    /// <summary>
    /// The star rises at once, but the visuals lag: the first effect plays after 0.3 s, then after
    /// another 1.0 s the second effect, the sound and the redraw. The sound uses the old star, so
    /// going from 2 to 3 plays Yinxiao_wugonghecheng2.
    /// </summary>
    public void IncreaseCardStarLevel()
    {
        m_iStarLevel += 1;
        Sequence mySequenceTask = DOTween.Sequence();
        mySequenceTask.AppendInterval(0.3f);
        mySequenceTask.AppendCallback(delegate ()
        {
            var trans = m_kPlanel_Effect.transform;
            var effect = EffectManager.Instance.SpawnEffectHere("Fx_Ui_Hecheng_new", trans, 3.0f);
            // Reparenting under the effect panel makes the effect follow the card.
            effect.transform.SetParent(trans);
        });
        mySequenceTask.AppendInterval(1.0f);
        mySequenceTask.AppendCallback(delegate ()
        {
            var trans = m_kPlanel_Effect.transform;
            var effect = EffectManager.Instance.SpawnEffectHere("Fx_Ui_Hecheng_new01", trans, 2.0f);
            effect.transform.SetParent(trans);
            var upgradeSoundName = "Yinxiao_wugonghecheng" + (m_iStarLevel - 1).ToString();
            AudioManager.Instance.PlayAudioEffect(upgradeSoundName, 3);
            RefreshInfo();
        });
    }
    /// <summary>
    /// 0–8 give layer 0, 9–14 and any negative index give 1, and 15 and above give 2.
    /// </summary>
    public int GetLayer(int PosIndex)
    {
        if (PosIndex < 9 && PosIndex >= 0) return 0;
        else if (PosIndex < 15) return 1;
        else return 2;
    }
    public void RefreshParent(bool bMove = false)
    {
        // When moving, panel 3 is used whatever the position. Passing false keeps the local
        // position, so the card does not jump when it changes panel.
        var cacheParent = bMove ? m_kPanelAuraKongFuList[3].transform : m_kPanelAuraKongFuList[GetLayer(m_iPosIndex)].transform;
        m_kUIObject.transform.SetParent(cacheParent, false);
    }
    /// <summary>
    /// The entrance effect spawns only when bFirst is true.
    /// </summary>
    public void PlayAnimSpawn(bool bFirst, bool bPlayAnim = true)
    {
        if (bFirst)
        {
            var trans = m_kPlanel_Effect.transform;
            var effect = EffectManager.Instance.SpawnEffectHere("Fx_ui_xiaorenruchang", trans, 2.0f);
            effect.transform.SetParent(trans);
        }
    }
    public void PlayAnimMove()
    {
        var _object = Config_Skill.Instance.Get(m_iConfigID);
    }

    public void PlayAnimComposeMove(Vector2 pos)
    {
        // The target is shifted 50 units down before the move.
        pos = new Vector2(pos.x, pos.y - 50);
        var effect = EffectManager.Instance.SpawnEffectHere("Fx_Skill_hecheng_tuowei", m_kUIObject.transform, 0.5f);
        var mySequenceTask = DOTween.Sequence();
        mySequenceTask.AppendInterval(0.5f);
        Vector2 localPos = new Vector2(effect.transform.position.x, effect.transform.position.y);
        var random = UnityEngine.Random.Range(-300, 300);
        // The trail moves by the world offset to the target over 0.5 s. Two equal but opposite
        // vertical moves with different easing cancel at the end but bend the path into an arc;
        // Random.Range on ints gives -300 to 299.
        effect.transform.DOBlendableMoveBy(pos - localPos, 0.5f);
        effect.transform.DOBlendableLocalMoveBy(new Vector3(0.0f, -random, 0.0f), 0.5f);
        effect.transform.DOBlendableLocalMoveBy(new Vector3(0.0f, random, 0.0f), 0.5f).SetEase(Ease.OutQuart);
        // Ends the card immediately, so its listeners and drag callbacks are removed while the
        // trail is still flying.
        End();
    }
    public void PlayAnimActiveFate()
    {
        var trans = m_kPlanel_Effect.transform;
        var effect = EffectManager.Instance.SpawnEffectHere("Fx_Ui_Lianxie", trans, 2.0f, true);
        effect.transform.SetParent(trans);
    }
    /// <summary>
    /// Affects only the current root, and RefreshInfo hides it again.
    /// </summary>
    public void Select(bool enable)
    {
        CurrentRC.Get("Image_Select").SetActive(enable);
    }

    const float m_iComposeTime_Fly = 0.5f;
    const float m_iComposeTime_Up = 1.0f;

    #region 拖拽
    /// <summary>
    /// Pointer-to-card offset captured on press, so the card keeps its grab point instead of
    /// snapping its centre to the pointer.
    /// </summary>
    Vector2 offsetPos;
    public void onDragUpCallback(Vector2 pos)
    {
        pos = UILib.ScreenToUiPoint(pos);
        // Puts the card back in the layer panel for m_iPosIndex; listeners of DragUp receive this
        // card to decide where it lands.
        RefreshParent();
        EventLib.Broadcast(DragComponentEvent.DragUp, this);
    }
    public void onDragDownCallback(Vector2 pos)
    {
        pos = UILib.ScreenToUiPoint(pos);
        // The offset is taken before reparenting, and RefreshParent keeps the local position, so
        // the offset still fits inside the drag panel.
        offsetPos = pos - (Vector2)m_kUIObject.transform.localPosition;
        RefreshParent(true);
    }
    public void onDragCallback(Vector2 pos)
    {
        pos = UILib.ScreenToUiPoint(pos);
        m_kUIObject.transform.localPosition = pos - offsetPos;
        EventLib.Broadcast(DragComponentEvent.Draging, this);
    }

    public override void UpdateTransfromPos(Vector2 pos)
    {
        base.UpdateTransfromPos(pos);
        // Redraws after the move so the root choice and quality background follow m_iPosIndex.
        RefreshInfo();
    }
    #endregion
}
