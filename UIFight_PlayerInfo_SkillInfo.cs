/*
 * Drives one combatant's fight panel: a portrait, an element icon, two large HP bars and nine
 * skill slots, each with a small HP bar. Start binds the widgets by name and subscribes to the
 * skill-equip event, and End undoes both. The panel can be filled in two ways.
 * InitBaseInfo_InReadyState reads live role items from FightManager by logic id. EnableAndRefresh
 * reads fight-record data from a FightAnimation_RoleInfo, mapping slot index i to record position
 * i+1. The m_bActiving flag, which only Enable sets, gates the born animation, HP syncing and
 * every PlayAnim_* call; those calls take that 1-based position and subtract one to find the slot.
 */
using Common;
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIFight_PlayerInfo_SkillInfo : UISubBase
{
    /// <summary>
    /// Set only by Enable. While false, equip events, SynSmallSkillHp and every PlayAnim_* call
    /// return early, and PlayAnim_Born stops at its next step.
    /// </summary>
    bool m_bActiving = false;
    /// <summary>
    /// Default role for the action-state methods when they get no role argument. The parameterless
    /// constructor leaves it null, so callers of that instance must pass a role explicitly.
    /// </summary>
    FightAnimation_RoleInfo m_kRoleInfo;
    public FightAnimation_RoleInfo RoleInfo
    {
        get
        {
            return m_kRoleInfo;
        }
    }

    public UIFight_PlayerInfo_SkillInfo(FightAnimation_RoleInfo kRoleInfo)
    {
        m_kRoleInfo = kRoleInfo;
    }

    public UIFight_PlayerInfo_SkillInfo() 
    { }

    /// <summary>
    /// Holds exactly nine slot collectors, filled in prefab order by Start; every later loop runs
    /// to this list's count.
    /// </summary>
    List<ReferenceCollector> m_kSkillRcList = new List<ReferenceCollector>();
    public Image m_kImageHp_ZhouTian;
    public Image m_kImageHp_DanTian;

    public Text m_kText_DantianHP;
    public Text m_kText_ZhoutianHp;
    /// <summary>
    /// Must run before any other member, because every widget field stays null until these name
    /// lookups fill it. The HP texts start hidden and appear only while a press is held.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);

        for (int i = 0; i < 9; ++i)
        {
            var go = m_kRcScript.Get(string.Format("UIFight_PlayerInfo_SkillInfo_Item_{0}", i));
            m_kSkillRcList.Add(go.GetComponent<ReferenceCollector>());
        }
        m_kImageHp_ZhouTian = m_kRcScript.Get("Image_ZhouTianHpPer").GetComponent<Image>();
        m_kImageHp_DanTian = m_kRcScript.Get("Image_DanTianHpPer").GetComponent<Image>();
        m_kText_DantianHP = m_kRcScript.Get("Text_DantianHP").GetComponent<Text>();
        m_kText_ZhoutianHp = m_kRcScript.Get("Text_ZhoutianHp").GetComponent<Text>();
        m_kText_ZhoutianHp.gameObject.SetActive(false);
        m_kText_DantianHP.gameObject.SetActive(false);
        // Paired with RemoveListener in End; if End is skipped, this panel keeps answering equip
        // events.
        EventLib.AddListener(UIFightScene_Event.EquipSkill, onEventCallBack_EquipSkill);
    }
    /// <summary>
    /// Replays the staggered born animation on equip, but only while the panel is active.
    /// </summary>
    private void onEventCallBack_EquipSkill()
    {
        if (m_bActiving)
        {
            PlayAnim_Born();
        }
    }

    /// <summary>
    /// Shows both HP text labels while a pointer is held down; the matching up handler hides them
    /// again.
    /// </summary>
    private void EventTriggerCallBack_PointerDown(BaseEventData arg0)
    {
        m_kText_ZhoutianHp.gameObject.SetActive(true);
        m_kText_DantianHP.gameObject.SetActive(true);
    }
    private void EventTriggerCallBack_PointerUp(BaseEventData arg0)
    {
        m_kText_ZhoutianHp.gameObject.SetActive(false);
        m_kText_DantianHP.gameObject.SetActive(false);
    }

    /// <summary>
    /// Fills the panel from the current fight's live role item rather than from record data. It
    /// refuses, with a warning, while the fight state is None. The dictionary indexer throws if the
    /// logic id is not in m_kRoleItemDict.
    /// </summary>
    public void InitBaseInfo_InReadyState(long iRoleLogicId)
    {
        if (FightManager.Instance.FightCurrentState == FIGHT_STATE.None)
        {
            LoggerLib.Warn("FightManager.Instance.FightCurrentState == FIGHT_STATE.None 时不能调用此接口");
            return;
        }
        m_kUIObject.SetActive(true);
        m_kUIObject.transform.parent.gameObject.SetActive(true);
        var kRoleInfo = FightManager.Instance.m_kFightInstance.m_kRoleItemDict[iRoleLogicId];

        InitBaseInfo(kRoleInfo.PlayerCharacterHeadIcon, kRoleInfo.m_kWuXing);
        // The list is indexed by slot index 0..8, so it must hold at least nine entries or the
        // loop below throws.
        var skillPoints = kRoleInfo.m_kRoleSkillPointList;

        // Green when the role is the local user's, red otherwise; the colour is applied to both
        // big bars and to every slot's small bar.
        string szHpColor = iRoleLogicId == UserManager.Instance.RoleLogicID ? "387F3E" : "892D2D";

        this.m_kImageHp_ZhouTian.fillAmount = 1f;
        this.m_kImageHp_ZhouTian.color = UILib.HexToColor(szHpColor);
        // Both bar frames start hidden; the loop reveals the DanTian frame if slot 0 or 1 holds a
        // skill and the ZhouTian frame if any of slots 2 to 8 does. Skills only in slots 0 and 4
        // show both frames; a skill only in slot 3 shows ZhouTian alone.
        this.m_kImageHp_ZhouTian.transform.parent.gameObject.SetActive(false);
        this.m_kImageHp_DanTian.fillAmount = 1f;
        this.m_kImageHp_DanTian.color = UILib.HexToColor(szHpColor);
        this.m_kImageHp_DanTian.transform.parent.gameObject.SetActive(false);
        // Both texts start at full, max over max, for example 500/500.
        this.m_kText_DantianHP.text = string.Format("{0}/{1}", kRoleInfo.m_iDantianMaxHP, kRoleInfo.m_iDantianMaxHP);
        this.m_kText_ZhoutianHp.text = string.Format("{0}/{1}", kRoleInfo.iZhoutianMaxHP, kRoleInfo.iZhoutianMaxHP);
        for (int index = 0; index < this.m_kSkillRcList.Count; index++)
        {
            var skillGrid = this.m_kSkillRcList[index];
            // Resets each slot to its idle pose before the slot is shown or hidden.
            this.ResetAni(skillGrid.gameObject);
            var kSkillPoint = skillPoints[index];

            if (kSkillPoint.m_kSkillItem != null)
            {
                if (index >= 2)
                {
                    this.m_kImageHp_ZhouTian.transform.parent.gameObject.SetActive(true);
                }
                else
                {
                    this.m_kImageHp_DanTian.transform.parent.gameObject.SetActive(true);
                }
                skillGrid.gameObject.SetActive(true);
                // This method can run again on the same buttons, so old listeners are removed
                // first; without this, each call would stack one more tip-opening handler.
                skillGrid.GetComponent<Button>().onClick.RemoveAllListeners();
                // The lambda captures the per-iteration kSkillPoint, so each button opens the tip
                // for its own skill and passes the owner's element.
                skillGrid.GetComponent<Button>().onClick.AddListener(() =>
                {
                    UIManager.Instance.CreateSingleUI<UITipsSkill>(UI_LAYOUT.UiModule, UIManager.Instance.GetSingleUI<UIFight>().kPanel_SafeArea,
                    kSkillPoint.m_kSkillItem.m_iConfigID, kSkillPoint.m_kSkillItem.m_iStarLevel, kSkillPoint.m_kSkillItem.m_iSkillStage, kSkillPoint.m_kSkillItem.SkillLevel).SetMainWuXingInfo(kRoleInfo.m_kWuXing);
                });
                // Sprite name is the skill's small-model name followed by "_Level" and its star
                // level, so star level 3 gives a name ending in "_Level3".
                Sprite skillSprite = UIManager.Instance.GetImageSprite(kSkillPoint.m_kSkillItem.m_kSkillObject.kSmallModel + "_Level" + kSkillPoint.m_kSkillItem.m_iStarLevel.ToString(), "DynUI_Utility");
                skillGrid.Get("Image_Skill").GetComponent<Image>().sprite = skillSprite;
                skillGrid.Get("Image_Mark").GetComponent<Image>().sprite = UILib.GetWuXingMarkSprite(kSkillPoint.m_kSkillItem.m_kSkillObject.iID, (int)kRoleInfo.m_kWuXing);
            }
            else
            {
                skillGrid.gameObject.SetActive(false);
            }
        }

        // Resets every slot's small HP bar to full in the role colour, including the bars of
        // hidden slots.
        for (int i = 0; i < m_kSkillRcList.Count; ++i)
        {
            var skillGrid = this.m_kSkillRcList[i];

            skillGrid.Get("Image_Hp").GetComponent<Image>().fillAmount = 1f;
            skillGrid.Get("Image_Hp").GetComponent<Image>().color = UILib.HexToColor(szHpColor);
        }
    }

    /// <summary>
    /// Sets the portrait and shows the element icon unless this is a guide fight or the element is
    /// None. Drag callbacks are rebound on the icon whether or not it is visible. Clearing them
    /// first keeps repeated calls from stacking press and release handlers.
    /// </summary>
    public void InitBaseInfo(string playerCharacterHeadIcon, WuXingType kWuXing)
    {
        Sprite playerIcon = UIManager.Instance.GetImageSprite(playerCharacterHeadIcon, "DynUI_PlayerPic");
        m_kRcScript.Get("Image_HeadPic").GetComponent<Image>().sprite = playerIcon;
        var go = m_kRcScript.Get("Image_WuXing");
        if (FightManager.Instance.m_kFightInstance != null &&
            FightManager.Instance.m_kFightInstance.m_kFightType == FIGHT_TYPE.Guide)
        {
            go.SetActive(false);
        }
        else
        {
            go.SetActive(kWuXing != WuXingType.None);
        }

        // Kept in a field so End can clear these callbacks.
        m_kDrag = go.GetComponent<DragComponent>();
        m_kDrag.ClearRegisterCallback();
        m_kDrag.RegisterUpCallback(onClickUpCallback);
        m_kDrag.RegisterDownCallback(onClickDownCallback);
        if (kWuXing != WuXingType.None)
        {
            // WuXingType values appear to start at 1 for the first real element, so the sprite
            // suffix is the value minus one. None is excluded above, so this line never runs
            // for it.
            Sprite wuXingIcon = UIManager.Instance.GetImageSprite(string.Format("pic_WuXing_Small{0}", ((int)kWuXing) - 1), "DynUI_Utility");
            go.GetComponent<Image>().sprite = wuXingIcon;
        }
    }

    DragComponent m_kDrag;


    /// <summary>
    /// Pressing the element icon shows every slot's element mark and both HP texts; the release
    /// callback below hides them again.
    /// </summary>
    void onClickDownCallback(Vector2 pos)
    {
        for (int i = 0; i < m_kSkillRcList.Count; i++)
        {
            m_kSkillRcList[i].Get("Image_Mark").SetActive(true);
        }
        m_kText_ZhoutianHp.gameObject.SetActive(true);
        m_kText_DantianHP.gameObject.SetActive(true);
    }

    void onClickUpCallback(Vector2 pos)
    {
        for (int i = 0; i < m_kSkillRcList.Count; i++)
        {
            m_kSkillRcList[i].Get("Image_Mark").SetActive(false);
        }
        m_kText_ZhoutianHp.gameObject.SetActive(false);
        m_kText_DantianHP.gameObject.SetActive(false);
    }

    /// <summary>
    /// Refreshes only the portrait and element icon from the record's role item. It does nothing
    /// when that item is null.
    /// </summary>
    public void InitBaseInfo_InActionState(FightAnimation_RoleInfo kRoleInfo = null)
    {
        kRoleInfo ??= m_kRoleInfo;
        if (kRoleInfo.m_kRecordRoleItem == null)
        {
            return;
        }

        InitBaseInfo(kRoleInfo.m_kRecordRoleItem.PlayerCharacterHeadIcon, kRoleInfo.m_kRecordRoleItem.m_kWuXing);
    }

    /// <summary>
    /// Fills the slots from record data. Slot i shows the record at position i+1, and positions
    /// with no record hide their slot. A record that is not a skill record logs an error and
    /// returns at once, so any later slots keep whatever the previous fill left in them.
    /// </summary>
    void InitSkillInfo_InActionState(FightAnimation_RoleInfo kRoleInfo)
    {
        kRoleInfo ??= m_kRoleInfo;
        if (kRoleInfo.m_kRecordRoleItem == null)
        {
            return;
        }
        this.m_kImageHp_ZhouTian.transform.parent.gameObject.SetActive(false);
        this.m_kImageHp_DanTian.transform.parent.gameObject.SetActive(false);
        for (int i = 0; i < m_kSkillRcList.Count; ++i)
        {
            var skillGrid = this.m_kSkillRcList[i];

            // Record positions are 1-based, so slot 0 reads position 1 and slot 8 reads position
            // 9.
            int anmimationGridPos = i + 1;
            if (kRoleInfo.m_kSkillRecordDict.TryGetValue(anmimationGridPos, out var ret))
            {
                if (!(ret is FightRecordSkillItem))
                {
                    LoggerLib.Error(string.Format("战报数据错误iAnimPos {0} 必须为技能战报", anmimationGridPos));
                    return;
                }
                // Same frame rule as the ready state: slots 0 and 1 reveal the DanTian frame, and
                // slots 2 to 8 reveal the ZhouTian frame.
                if (i >= 2)
                {
                    this.m_kImageHp_ZhouTian.transform.parent.gameObject.SetActive(true);
                }
                else
                {
                    this.m_kImageHp_DanTian.transform.parent.gameObject.SetActive(true);
                }
                var skillRecord = ret as FightRecordSkillItem;

                skillGrid.gameObject.SetActive(true);
                skillGrid.GetComponent<Button>().onClick.RemoveAllListeners();
                skillGrid.GetComponent<Button>().onClick.AddListener(() =>
                {
                    // The tip's parent is chosen when the button is clicked, not when it is bound.
                    // In the JiangHu game state it is the JiangHu fight UI's safe area; otherwise
                    // it is UIFight's.
                    GameObject parent = null;
                    if (GameManager.Instance.m_kGameState is GameStateJiangHu)
                    {
                        parent = UIManager.Instance.GetSingleUI<UIJiangHuFight>().kPanel_SafeArea;
                    }
                    else
                    {
                        parent = UIManager.Instance.GetSingleUI<UIFight>().kPanel_SafeArea;
                    }
                    UIManager.Instance.CreateSingleUI<UITipsSkill>(
                     UI_LAYOUT.UiModule,
                     parent, skillRecord.m_iConfigId, skillRecord.m_iStarLevel, skillRecord.m_kSkillStage, skillRecord.m_kSkillLevel, skillRecord.m_iRoleLogicID
                     ).SetMainWuXingInfo(kRoleInfo.m_kRecordRoleItem.m_kWuXing);
                });
                ResetAni(skillGrid.gameObject);
                skillGrid.Get("Image_Skill").GetComponent<Image>().sprite = skillRecord.GetSmallIcon();
                skillGrid.Get("Image_Mark").GetComponent<Image>().sprite = UILib.GetWuXingMarkSprite(skillRecord.m_iConfigId, (int)kRoleInfo.m_kRecordRoleItem.m_kWuXing);
            }
            else
            {
                skillGrid.gameObject.SetActive(false);

            }
        }
    }

    /// <summary>
    /// Toggles the flag, the panel and its outer frame together, so all three always share one
    /// state.
    /// </summary>
    public void Enable(bool bEnable)
    {
        this.m_bActiving = bEnable;
        this.m_kUIObject.SetActive(this.m_bActiving);
        this.m_kUIObject.transform.parent.gameObject.SetActive(this.m_bActiving);//外框
    }

    /// <summary>
    /// Disabling only hides the panel; enabling also refills the portrait and slots from record
    /// data. After Enable(true) the flag check that follows always passes.
    /// </summary>
    public void EnableAndRefresh(bool bEnable, FightAnimation_RoleInfo kRoleInfo = null)
    {
        Enable(bEnable);
        if (!bEnable)
        {
            return;
        }
        kRoleInfo ??= m_kRoleInfo;
        if (m_bActiving)
        {
            InitBaseInfo_InActionState(kRoleInfo);
            InitSkillInfo_InActionState(kRoleInfo);
        }
    }

    /// <summary>
    /// Does nothing while the panel is inactive or the remaining-HP dictionary is empty. Every
    /// position that has a skill record must also be a key in both HP dictionaries, or the lookups
    /// below throw.
    /// </summary>
    public void SynSmallSkillHp(bool bPlayAnim, Color color, bool bFull = false, FightAnimation_RoleInfo kRoleInfo = null)
    {
        kRoleInfo ??= m_kRoleInfo;
        if (!this.m_bActiving)
        {
            return;
        }
        if (kRoleInfo.m_kSkillRemainHpDict.Count == 0)
        {
            return;
        }

        for (int i = 0; i < m_kSkillRcList.Count; ++i)
        {
            var skillGrid = this.m_kSkillRcList[i];

            int anmimationGridPos = i + 1;

            if (kRoleInfo.m_kSkillRecordDict.ContainsKey(anmimationGridPos))
            {
                // The fill is remaining HP over max HP, or 1 when bFull is set. For example, 30 of
                // 120 gives 0.25.
                float fill = bFull ? 1f : kRoleInfo.m_kSkillRemainHpDict[anmimationGridPos] / (float)kRoleInfo.m_kSkillMaxHpDict[anmimationGridPos];
                // Remaps the fill into the range 0.1 to 0.9, so 0.25 becomes 0.3, full becomes 0.9
                // and zero HP still shows 0.1.
                fill = 0.1f + fill * 0.8f;
                skillGrid.Get("Image_Hp").GetComponent<Image>().fillAmount = fill;
                skillGrid.Get("Image_Hp").GetComponent<Image>().color = color;
            }
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// m_kDrag stays null if InitBaseInfo never ran, which is why the null-conditional call is
    /// used.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener(UIFightScene_Event.EquipSkill, onEventCallBack_EquipSkill);
        m_kDrag?.ClearRegisterCallback();
    }
    /// <summary>
    /// If a clip is already playing, bOverRide decides whether the new clip replaces it; if nothing
    /// is playing, the clip always plays. Any exception is logged rather than thrown, so one broken
    /// slot does not stop the caller.
    /// </summary>
    private void PlayAni(GameObject go, string name, bool bOverRide)
    {
        try
        {
            Animation ani = go.GetComponent<Animation>();
            if (ani.isPlaying)
            {
                if (bOverRide)
                {
                    ani.Play(name);
                }
            }
            else
            {
                ani.Play(name);
            }
        }
        catch (Exception e)
        {
            LoggerLib.Error(e.ToString());
        }
    }

    /// <summary>
    /// Play followed by Sample applies the idle pose at once, instead of waiting for the next
    /// animation update.
    /// </summary>
    void ResetAni(GameObject go)
    {
        var ani = go.GetComponent<Animation>();
        string str = "UIAnim_UIFight_PlayerInfo_SkillInfo_Item_Idle";
        var clip = ani[str];
        ani.Play(str);
        ani.Sample();
    }


    /// <summary>
    /// Plays the born clip on each slot in turn, 100 ms apart, without overriding a clip already
    /// playing. Every step rechecks the active flag and the role. Disabling the panel partway
    /// through therefore stops the remaining slots. The animation plays only when the record's role
    /// or its opponent is the local user. It reads the constructor's RoleInfo, not a role passed to
    /// EnableAndRefresh.
    /// </summary>
    private async void PlayAnim_Born()
    {
        for (int i = 0; i < this.m_kSkillRcList.Count; ++i)
        {
            if (!m_bActiving)
            {
                return;
            }
            if (RoleInfo?.m_kRecordRoleItem == null)
            {
                LoggerLib.Error($"RoleInfo?.m_kRecordRoleItem == null {RoleInfo == null}");
                return;
            }
            if (RoleInfo.m_kRecordRoleItem.m_iRoleLogicID != UserManager.Instance.RoleLogicID &&
                RoleInfo.m_kRecordRoleItem.m_kAgainstRoleID != UserManager.Instance.RoleLogicID)
            {
                return;
            }
            PlayAni(m_kSkillRcList[i].gameObject, "UIAnim_UIFight_PlayerInfo_SkillInfo_Item_Born", false);
            await Task.Delay(100);
        }
    }


    //攻击
    public void PlayAnim_Action(int kAnimGridPos, float dur)
    {
        if (!m_bActiving)
        {
            return;
        }
        if (kAnimGridPos == 0)
        {
            return;
        }
        PlayAni(m_kSkillRcList[kAnimGridPos - 1].gameObject, "UIAnim_UIFight_PlayerInfo_SkillInfo_Item_Attack", true);
    }

    /// <summary>
    /// Plays the hurt clip without overriding a running clip. It also spawns a hit effect under the
    /// slot for dur.
    /// </summary>
    public void PlayAnim_Hurt(int kAnimGridPos, float dur)
    {
        if (!m_bActiving)
        {
            return;
        }
        if (kAnimGridPos == 0)
        {
            return;
        }
        PlayAni(m_kSkillRcList[kAnimGridPos - 1].gameObject, "UIAnim_UIFight_PlayerInfo_SkillInfo_Item_Hurt", false);
        EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenshouji", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
    }


    /// <summary>
    /// Recovery shows only a healing effect under the slot, with no clip.
    /// </summary>
    public void PlayAnim_Recover(int kAnimGridPos, float dur)
    {
        if (!m_bActiving)
        {
            return;
        }
        if (kAnimGridPos == 0)
        {
            return;
        }
        EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenHuiXue", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
    }

    /// <summary>
    /// Maps a skill effect type to one effect under the slot. Attack and damage increases share one
    /// effect, and attack and damage decreases share another. Defence and damage-reduction
    /// increases share a third, and their decreases share a fourth. Disarm, Silent, Blind,
    /// Shackles, Confusion and Incapacitated share a fifth, while Intervene and Taunt share a
    /// sixth. GeneralMultiple and PursueHitPPM share a seventh. Every type listed with only a
    /// break, and any type not listed, shows nothing.
    /// </summary>
    public void PlayAnim_Effect(int kAnimGridPos, SKILL_EFFECT_TYPE effectType, int count, float dur)
    {
        if (!m_bActiving)
        {
            return;
        }
        if (kAnimGridPos == 0)
        {
            return;
        }
        switch (effectType)
        {
            case SKILL_EFFECT_TYPE.None:
                break;
            case SKILL_EFFECT_TYPE.IncreaseExternalAttackAbsolute:
            case SKILL_EFFECT_TYPE.IncreaseExternalAttackPPM:
            case SKILL_EFFECT_TYPE.IncreaseInternalAttackAbsolute:
            case SKILL_EFFECT_TYPE.IncreaseInternalAttackPPM:
                {
                    EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenZengJiagongji", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
                }
                break;
            case SKILL_EFFECT_TYPE.DecreaseExternalAttackAbsolute:
            case SKILL_EFFECT_TYPE.DecreaseExternalAttackPPM:
            case SKILL_EFFECT_TYPE.DecreaseInternalAttackAbsolute:
            case SKILL_EFFECT_TYPE.DecreaseInternalAttackPPM:
                {
                    EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenJianruogongji", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
                }
                break;
            case SKILL_EFFECT_TYPE.IncreaseExternalDefenseAbsolute:
            case SKILL_EFFECT_TYPE.IncreaseExternalDefensePPM:
            case SKILL_EFFECT_TYPE.IncreaseInternalDefenseAbsolute:
            case SKILL_EFFECT_TYPE.IncreaseInternalDefensePPM:
                {
                    EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenZengJiaFangYu", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
                }
                break;
            case SKILL_EFFECT_TYPE.DecreaseExternalDefenseAbsolute:
            case SKILL_EFFECT_TYPE.DecreaseExternalDefensePPM:
            case SKILL_EFFECT_TYPE.DecreaseInternalDefenseAbsolute:
            case SKILL_EFFECT_TYPE.DecreaseInternalDefensePPM:
                {
                    EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenJianruoFangYu", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
                }
                break;
            case SKILL_EFFECT_TYPE.IncreaseHP:
            case SKILL_EFFECT_TYPE.IncreaseSpeed:
            case SKILL_EFFECT_TYPE.IncreaseAttackAbsolute:
            case SKILL_EFFECT_TYPE.IncreaseDefenseAbsolute:
            case SKILL_EFFECT_TYPE.IncreaseAttackPPM:
            case SKILL_EFFECT_TYPE.IncreaseDefensePPM:
                break;
            case SKILL_EFFECT_TYPE.IncreaseGeneralDamagePPM:
            case SKILL_EFFECT_TYPE.IncreaseSkillDamagePPM:
            case SKILL_EFFECT_TYPE.IncreaseExternalDamagePPM:
            case SKILL_EFFECT_TYPE.IncreaseInternalDamagePPM:
            case SKILL_EFFECT_TYPE.IncreaseActiveSkillDamagePPM:
            case SKILL_EFFECT_TYPE.IncreasePursuitSkillDamagePPM:
                {
                    EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenZengJiagongji", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
                }
                break;
            case SKILL_EFFECT_TYPE.IncreaseDamagePPM:
                break;
            case SKILL_EFFECT_TYPE.DecreaseGeneralDamagePPM:
            case SKILL_EFFECT_TYPE.DecreaseSkillDamagePPM:
            case SKILL_EFFECT_TYPE.DecreaseExternalDamagePPM:
            case SKILL_EFFECT_TYPE.DecreaseInternalDamagePPM:
            case SKILL_EFFECT_TYPE.DecreaseActiveSkillDamagePPM:
            case SKILL_EFFECT_TYPE.DecreasePursuitSkillDamagePPM:
                {
                    EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenJianruogongji", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
                }
                break;
            case SKILL_EFFECT_TYPE.IncreaseGeneralDamageReductionPPM:
            case SKILL_EFFECT_TYPE.IncreaseSkillDamageReductionPPM:
            case SKILL_EFFECT_TYPE.IncreaseExternalDamageReductionPPM:
            case SKILL_EFFECT_TYPE.IncreaseInternalDamageReductionPPM:
            case SKILL_EFFECT_TYPE.IncreaseActiveSkillDamageReductionPPM:
            case SKILL_EFFECT_TYPE.IncreasePursuitSkillDamageReductionPPM:
                {
                    EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenZengJiaFangYu", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
                }
                break;
            case SKILL_EFFECT_TYPE.DecreaseGeneralDamageReductionPPM:
            case SKILL_EFFECT_TYPE.DecreaseSkillDamageReductionPPM:
            case SKILL_EFFECT_TYPE.DecreaseExternalDamageReductionPPM:
            case SKILL_EFFECT_TYPE.DecreaseInternalDamageReductionPPM:
            case SKILL_EFFECT_TYPE.DecreaseActiveSkillDamageReductionPPM:
            case SKILL_EFFECT_TYPE.DecreasePursuitSkillDamageReductionPPM:
                {
                    EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenJianruoFangYu", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
                }
                break;
            case SKILL_EFFECT_TYPE.IncreaseDamageReductionPPM:
            case SKILL_EFFECT_TYPE.AppendActionTimes:
            case SKILL_EFFECT_TYPE.IncreaseSkillReleaseProp:
            case SKILL_EFFECT_TYPE.IncreaseSkillEffectDuringTick:
            case SKILL_EFFECT_TYPE.DodgePPM:
            case SKILL_EFFECT_TYPE.StrikeBackPPM:
            case SKILL_EFFECT_TYPE.InjuryBackPPM:
                break;
            case SKILL_EFFECT_TYPE.GeneralMultiple:
            case SKILL_EFFECT_TYPE.PursueHitPPM:
                {
                    EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenZengJiaLianji", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
                }
                break;
            case SKILL_EFFECT_TYPE.DecreaseHP:
            case SKILL_EFFECT_TYPE.DecreaseSpeed:
            case SKILL_EFFECT_TYPE.DecreaseAttackAbsolute:
            case SKILL_EFFECT_TYPE.DecreaseDefenseAbsolute:
            case SKILL_EFFECT_TYPE.DecreaseAttackPPM:
            case SKILL_EFFECT_TYPE.DecreaseDefensePPM:
            case SKILL_EFFECT_TYPE.ForbidCure:
            case SKILL_EFFECT_TYPE.DecreaseIncreaseDamagePPM:
            case SKILL_EFFECT_TYPE.Purify:
            case SKILL_EFFECT_TYPE.Immune:
            case SKILL_EFFECT_TYPE.ClearBuffs:
            case SKILL_EFFECT_TYPE.ClearDebuffs:
                break;
            case SKILL_EFFECT_TYPE.Disarm:
            case SKILL_EFFECT_TYPE.Silent:
            case SKILL_EFFECT_TYPE.Blind:
            case SKILL_EFFECT_TYPE.Shackles:
            case SKILL_EFFECT_TYPE.Confusion:
            case SKILL_EFFECT_TYPE.Incapacitated:
                {
                    EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenXuanyun", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
                }
                break;
            case SKILL_EFFECT_TYPE.Intervene:
            case SKILL_EFFECT_TYPE.Taunt:
                {
                    EffectManager.Instance.SpawnChildEffect("Fx_UI_XiaoRenChenmo01", m_kSkillRcList[kAnimGridPos - 1].transform, dur);
                }
                break;
            default:
                break;
        }
    }
}
