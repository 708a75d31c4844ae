/*
 * Shows one skill card inside the aura field that can be dragged and upgraded. The public Start
 * copies the skill's data, the selected role's element and the skill config, then calls the base
 * Start path. That path finds the two visual roots, hooks the drag callbacks, parents and draws
 * the card, and subscribes to compose and element-switch events; End removes them. PosIndex drives
 * both which root is shown (0..8 upper, otherwise lower) and which layer panel holds the card.
 * While dragged, the card sits on layer panel 3. The parameterized Start must be used, because
 * Start() reads the panel list and config it sets.
 */
using Common;
using DG.Tweening;
using AutoGen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 光场内的武功列表
/// </summary>
public class UISubAuraKongFu : UISubBase
{
    public long m_iLogicID;
    public int m_iConfigID;
    public int m_iStarLevel;
    private int m_iSkillStage;
    private int m_iSkillLevel;
    private WuXingType m_kWuXing;
    private Config_Skill_Object m_kSkillInfo;

    private int _posIndex;
    public int PosIndex
    { 
        get { return _posIndex; }
        set { _posIndex = value; }
    }
    /// <summary>
    /// Any PosIndex of 8 or less, negatives included, selects the upper root.
    /// </summary>
    private ReferenceCollector CurrentRC 
    {
        get {
            if (PosIndex <= 8) return _UpRoot;
            return _DownRoot;
        }
    }

    private List<GameObject> m_kPanelAuraKongFuList;
    private GameObject m_kPlanel_Effect;
    public void Start(FightRoleSkillItem kFightRoleSkillItem, int iPosIndex,bool bDrag, List<GameObject> kPanelAuraKongFuList)
    {
        m_iLogicID = kFightRoleSkillItem.m_iLogicID;
        m_iConfigID = kFightRoleSkillItem.m_iConfigID;
        m_iStarLevel = kFightRoleSkillItem.m_iStarLevel;
        m_iSkillStage = kFightRoleSkillItem.m_iSkillStage;
        m_iSkillLevel = kFightRoleSkillItem.m_iSkillLevel;

        // Indexing the dictionary throws if the selected role is not in it.
        FightRoleItem kRoleItem = FightManager.Instance.m_kFightInstance.m_kRoleItemDict[UIFight.m_iSelectedRolelogicID];
        m_kWuXing = kRoleItem.m_kWuXing;

        m_kSkillInfo = Config_Skill.Instance.Get(m_iConfigID);
        PosIndex = iPosIndex;
        m_bDrag = bDrag;
        m_kPanelAuraKongFuList = kPanelAuraKongFuList;
        // Runs last, after every field it reads has been set.
        Start();
    }


    private ReferenceCollector _UpRoot;
    private ReferenceCollector _DownRoot;

    private DragComponent m_kDrag;
    private bool m_bDrag = false;
    Vector2 offsetPos;

    const float m_iComposeTime_Fly = 0.5f;    //合成卡牌飞行时间
    const float m_iComposeTime_Up = 1f;       //合成待机时间

    public override void Start(params object[] p)
    {
        base.Start(p);
        _UpRoot = m_kRcScript.Get("UpRoot").GetComponent<ReferenceCollector>();
        _DownRoot = m_kRcScript.Get("DownRoot").GetComponent<ReferenceCollector>();

        m_kPlanel_Effect = m_kRcScript.Get("Planel_Effect");

        m_kDrag = m_kUIObject.GetComponent<DragComponent>();
        m_kDrag.RegisterUpCallback(onDragUpCallback);
        m_kDrag.RegisterDownCallback(onDragDownCallback);
        m_kDrag.RegisterDragCallback(onDragCallback);

        RefreshParent();
        RefreshInfo();

        // The four-argument listener signature must match the one used in End, or removal will not
        // find it.
        EventLib.AddListener<long, List<int>, long, int>(FightEvent.ComposeSkillStar, onEventCallback_ComposeCardStar);
        EventLib.AddListener<long, int>(FightEvent.SwitchWuXing, onEventCallbackSwitchWuXing);
    }

    private void onEventCallbackSwitchWuXing(long iRoleID, int iWuXing)
    {
        // Only switches made by the local user's role are applied.
        if (iRoleID != UserManager.Instance.RoleLogicID)
            return;

        m_kWuXing = (WuXingType)iWuXing;
        RefreshInfo();
    }

    private void RefreshInfo()
    {
        // Only one root is active at a time, so every Get below goes to the visible root.
        bool isFirst = CurrentRC == _UpRoot;
        _UpRoot.gameObject.SetActive(isFirst);
        _DownRoot.gameObject.SetActive(!isFirst);
        CurrentRC.Get("Image_Select").SetActive(false);
        UILib.SetSmallSkillIcon(CurrentRC.Get("Image_SmallKongfu").GetComponent<Image>(), m_iConfigID, m_iStarLevel);

        // For example a quality of 13 in a battle slot gives "pic_qichang_battle_3", and in a
        // ready slot "pic_qichang_ready_3".
        string bgRes = string.Format("pic_qichang_{0}_{1}", isFirst ? "battle" : "ready", m_kSkillInfo.iQuality - 10);
        CurrentRC.Get("Image_Quality").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(bgRes, "DynUI_Utility");
        CurrentRC.Get("Image_Mark").GetComponent<Image>().sprite = UILib.GetWuXingMarkSprite(m_iConfigID,(int)m_kWuXing);
    }

    public override void Update(float dt)
    {
    }

    public override void End()
    {
        EventLib.RemoveListener<long, int>(FightEvent.SwitchWuXing, onEventCallbackSwitchWuXing);
        EffectManager.Instance.ClearEffect("Fx_hecheng");
        EffectManager.Instance.ClearEffect("Fx_ui_xiaorenruchang");
        m_kDrag.ClearRegisterCallback();
        EventLib.RemoveListener<long, List<int>, long, int>(FightEvent.ComposeSkillStar, onEventCallback_ComposeCardStar);
        base.End();
  
    }

    private void onEventCallback_ComposeCardStar(long iPlayerLogicId, List<int> kCostCardPosList, long kMainCardLogicId, int iLevel)
    {
        // The event is broadcast to every card, and only the main card of the compose reacts.
        if (kMainCardLogicId != m_iLogicID)
        {
            return;
        }

        // The star level is stored at once, but it is only drawn by the RefreshInfo call in the
        // final callback.
        m_iStarLevel = iLevel;

        // Timeline: at 0.3 s the first compose effect spawns, and 1 s later the second effect, the
        // sound and the redraw follow.
        Sequence mySequence = DOTween.Sequence();
        mySequence.AppendInterval(0.3f);
        mySequence.AppendCallback(() =>
        {
            // The sequence outlives the card, so both callbacks return early once it is destroyed.
            if (m_bDestroy)
                return;
            GameObject fx = EffectManager.Instance.SpawnEffectHere("Fx_Ui_Hecheng_new", m_kPlanel_Effect.transform, 3);
            fx.transform.SetParent(m_kPlanel_Effect.transform);
        });

        mySequence.AppendInterval(m_iComposeTime_Up);
        mySequence.AppendCallback(() =>
        {
            if (m_bDestroy)
                return;
            //播放武功合成UpEffect
            GameObject fx = EffectManager.Instance.SpawnEffectHere("Fx_Ui_Hecheng_new01", m_kPlanel_Effect.transform, 2);
            fx.transform.SetParent(m_kPlanel_Effect.transform);
            // The sound name uses the level minus one; for example level 3 plays
            // "Yinxiao_wugonghecheng2".
            AudioManager.Instance.PlayAudioEffect("Yinxiao_wugonghecheng" + (iLevel - 1),3);
            RefreshInfo();
        });

    }

    /// <summary>
    /// Maps 0..8 to layer 0 and 9..14 to layer 1; anything else, including negatives, maps to layer
    /// 2.
    /// </summary>
    public int GetLayer(int PosIndex)
    {
        if (PosIndex < 9 && PosIndex >= 0)
            return 0;
        else if(PosIndex < 9 + 6 && PosIndex >= 9)
            return 1;
        else  
            return 2;
    }

    public void RefreshParent(bool bMove = false)
    {
        Transform parent;
        if (bMove)
        {
            // Index 3 is the drag layer, so the panel list needs at least four entries.
            parent = m_kPanelAuraKongFuList[3].transform;
        }
        else
        {
            parent = m_kPanelAuraKongFuList[GetLayer(PosIndex)].transform;
        }
        m_kUIObject.transform.SetParent(parent, false);
    }
    public void onDragUpCallback(Vector2 pos)
    {
        // Hands placement back to listeners of DragUp; the card first returns to the layer of its
        // current PosIndex.
        pos = UILib.ScreenToUiPoint(pos);
        RefreshParent();
        EventLib.Broadcast(DragComponentEvent.DragUp, this);
    }

    public void onDragDownCallback(Vector2 pos)
    {
        pos = UILib.ScreenToUiPoint(pos);
        // The offset keeps the grab point fixed: with the pointer at (120,40) and the card at
        // (100,0) the offset is (20,40), so a later pointer at (200,100) puts the card at
        // (180,60).
        offsetPos = pos - (Vector2)m_kUIObject.transform.localPosition;
        RefreshParent(true);
    }

    public void onDragCallback(Vector2 pos)
    {
        pos = UILib.ScreenToUiPoint(pos);
        // With dragging disabled, press and release still reparent the card, but it does not
        // follow the pointer and no Draging event is sent.
        if (!m_bDrag)
        {
            return;
        }
        m_kUIObject.transform.localPosition = pos - offsetPos;
        EventLib.Broadcast(DragComponentEvent.Draging, this);
    }

    public override void UpdateTransfromPos(Vector2 pos)
    {
        // Redraws after the base update, since the up or down root depends on PosIndex.
        base.UpdateTransfromPos(pos);
        RefreshInfo();
    }

    public void PlayAnimSpawn(bool bFirst,bool bPlayAnim = true)
    {
        // Only the first spawn plays the entrance effect.
        if (bFirst)
        {
            GameObject fx = EffectManager.Instance.SpawnEffectHere("Fx_ui_xiaorenruchang", m_kPlanel_Effect.transform, 2);
            fx.transform.SetParent(m_kPlanel_Effect.transform);
        }
    }

    public void PlayAnimMove()
    {
    }

    public void PlayAnimComposeMove(Vector2 pos)
    {
        // The flight target is 50 units below the given position.
        pos = new Vector2(pos.x, pos.y - 50);
        GameObject eqTuowei = EffectManager.Instance.SpawnEffectHere("Fx_Skill_hecheng_tuowei", m_kUIObject.transform, m_iComposeTime_Fly);
        Sequence seq = DOTween.Sequence();
        seq.AppendInterval(m_iComposeTime_Fly);
        // The flight uses world coordinates taken from the trail's own position. The two opposite
        // vertical offsets cancel by the end, but they bow the path mid-flight.
        Vector2 fromPos = new Vector2(eqTuowei.transform.position.x, eqTuowei.transform.position.y);
        int posOffx = Random.Range(-300, 300);
        eqTuowei.transform.DOBlendableMoveBy(pos - fromPos, m_iComposeTime_Fly);
        eqTuowei.transform.DOBlendableLocalMoveBy(new Vector3(0, -posOffx, 0), m_iComposeTime_Fly);
        eqTuowei.transform.DOBlendableLocalMoveBy(new Vector3(0, posOffx, 0), m_iComposeTime_Fly).SetEase(Ease.OutQuart);
        // End runs at once and does not wait for the 0.5 s flight to finish.
        End();
    }

    public void PlayAnimActiveFate()
    {
        GameObject animEffect = EffectManager.Instance.SpawnEffectHere("Fx_Ui_Lianxie", m_kPlanel_Effect.transform, 2, true);
        animEffect.transform.SetParent(m_kPlanel_Effect.transform, false);
    }

    public void Select(bool enable)
    {
        // Only the visible root's highlight changes; RefreshInfo turns it off again.
        CurrentRC.Get("Image_Select").SetActive(enable);
    }


}
