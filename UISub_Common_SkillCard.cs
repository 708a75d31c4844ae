/*
 * Shows one skill card as a UI sub-panel: its name, quality color, type icon, stage stars, level,
 * sect and way fate icons, element mark and two Spine skeletons. A card is set up in one of two
 * ways. The two-argument constructor makes Start call SetBaseInfo and play the born-then-idle
 * animation. SetAuraFieldShopInfo binds a shop slot, then shows its price, fate-activation hints
 * and small icons of matching skills the player already owns. Start subscribes to four fight
 * events, and each handler ignores events for other roles; End unsubscribes them. Refresh caches
 * the hint and panel objects, so it must run before RefreshShopItem.
 */
using AutoGen;
using Common;
using DG.Tweening;
using Protocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 功法卡显示
/// </summary>
public class UISub_Common_SkillCard : UISubBase
{
    /// <summary>
    /// Parent object set only by the two-argument constructor; Start moves the card's UI under it
    /// when non-null.
    /// </summary>
    private GameObject m_kPar = null;
    /// <summary>
    /// Index handed to m_kOpenSkillDetail when the card background is clicked; in shop mode it is
    /// the slot position.
    /// </summary>
    private int m_ikGoIndex = 0;
    /// <summary>
    /// Non-null only after SetAuraFieldShopInfo; RefreshShopItem and onClickButtonDetail return
    /// early while it is null.
    /// </summary>
    private FightShopSkillPoint m_kShopSkillPoint;

    /// <summary>
    /// Invoked by onClickButton_BK with m_ikGoIndex; in shop mode it is onClickButtonDoShop, so a
    /// click becomes a purchase request.
    /// </summary>
    private Action<int> m_kOpenSkillDetail;

    public Config_Skill_Object m_kConfig_Skill = null;
    public Spine.Unity.SkeletonGraphic m_kSkill_Z;
    public Spine.Unity.SkeletonGraphic m_kBook_Z;

    private Button m_kButton_BK;
    /// <summary>
    /// True only for the two-argument constructor; it makes Start call SetBaseInfo, makes Refresh
    /// play the born animation, and lets End reach base.End.
    /// </summary>
    private bool m_bPlayAnim = false;

    /// <summary>
    /// Toggled by Select and passed to ResolveSkillCard on every Refresh, so the selected overlay
    /// survives a refresh.
    /// </summary>
    public bool m_bSelected = false;
    Image m_kImage_BK;

    /// <summary>
    /// Number of lit stars in Panel_Star; PlayAnim_StageUp raises it one star at a time.
    /// </summary>
    private int m_iStage = 0;
    /// <summary>
    /// Compared with the card id carried by the PaySkill event; it is assigned only in
    /// SetAuraFieldShopInfo and keeps its default 0 otherwise.
    /// </summary>
    private long m_iSkillLogicId = 0;

    private int m_iSkillLevel = 0;

    /// <summary>
    /// Set in shop mode; End calls base.End only when this or m_bPlayAnim is true.
    /// </summary>
    private bool m_bBaseEnd;
    private GameObject m_kPlane_ShopKongFu;
    private Button m_kButton_Info;

    private GameObject m_kImage_SectHint;
    private GameObject m_kImage_WayHint;
    private GameObject m_kPanelSmallRoot;
    /// <summary>
    /// Pooled small icons; they are recycled before each rebuild and in End, so none leak from the
    /// pool.
    /// </summary>
    private List<GameObject> m_kSmallIconList = new List<GameObject>();
    private Animator m_kAnimator = null;
    private GameObject m_kFx_Ui_Kaipai;

    /// <summary>
    /// 标记技能卡是否有可合成的
    /// </summary>
    public bool bStateDirty = false;

    /// <summary>
    /// Leaves m_kConfig_Skill null, so SetBaseInfo must receive a non-null skill item, or
    /// SetAuraFieldShopInfo must run, before Refresh.
    /// </summary>
    public UISub_Common_SkillCard()
    {
        m_bPlayAnim = false;
    }

    /// <summary>
    /// Start will call SetBaseInfo(null, 0, null, 3), so this card shows stage 0, level 0, the gold
    /// skin and has no click action.
    /// </summary>
    public UISub_Common_SkillCard(GameObject kGameObject, int iConfigId)
    {
        m_kPar = kGameObject;
        m_kConfig_Skill = Config_Skill.Instance.Get(iConfigId);
        m_bPlayAnim = true;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        // worldPositionStays is false, so the card keeps its local layout under the new parent.
        if (m_kPar != null)
            m_kUIObject.transform.SetParent(m_kPar.transform, false);

        // 监听我方消息
        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.AddListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
        EventLib.AddListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);
        EventLib.AddListener<long, int>(FightEvent.SwitchWuXing, onEventCallbackSwitchWuXing);

        // SetBaseInfo reads kSkillInfo.ConfigID only when the config is null; passing null here
        // depends on the constructor having set m_kConfig_Skill.
        if (m_bPlayAnim)
            this.SetBaseInfo(null, 0, null, 3);
    }

    private void onEventCallbackSwitchWuXing(long iRoleID, int iWuXing)
    {
        // Guards against events that arrive after the card was ended.
        if (m_bDestroy)
        {
            Common.LoggerLib.Error($"{this}has be destroy");
            return;
        }
        // Only the local player's element switch changes the mark sprite.
        if (iRoleID != UserManager.Instance.RoleLogicID) return;
        //根据阵法切换五星
        m_kRcScript.Get("Image_WuXingScore").GetComponent<Image>().sprite = UILib.GetWuXingMarkSprite(m_kConfig_Skill.iID, iWuXing);
    }

    private void onClickButtonDetail()
    {
        // Details are available only for shop cards.
        if (m_kShopSkillPoint == null) { return; }
        // Inside the deferred call, any open UITipsSkill is closed first. A new one is opened
        // under UIAuraField's safe area with config id, 1, stage and level. If UIAuraField is not
        // open, no tip appears at all.
        UtilsLib.InvokeDelay(() =>
        {
            UITipsSkill tipSkill = UIManager.Instance.GetSingleUI<UITipsSkill>();
            if(tipSkill != null)
            { tipSkill.End(); }

            UIAuraField uiAura = UIManager.Instance.GetSingleUI<UIAuraField>();
            if (uiAura != null)
                UIManager.Instance.CreateSingleUI<UITipsSkill>(UI_LAYOUT.UiModule, new object[]
                {
                uiAura.m_Panel_SafeArea, m_kShopSkillPoint.m_kSkillItem.m_iConfigID, 1, m_kShopSkillPoint.m_kSkillItem.m_iSkillStage, m_kShopSkillPoint.m_kSkillItem.SkillLevel
                }).SetMainWuXingInfo(uiAura.m_kUIWuXing);
        }, null);
    }

    void onEventCallback_SellCard(long iRoleLogicId, int pos, long iLogicId, int iSellPrice)
    {
        // Any own sell changes the owned skills, so the fate hints and small icons are rebuilt.
        if (UserManager.Instance.RoleLogicID != iRoleLogicId) return;
        RefreshShopItem();
    }

    /// <summary>
    /// 我方出卡消息事件
    /// </summary>
    void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        // Exceptions are logged here and do not escape the event handler.
        try
        {
            // 收到后移除该Item
            if (UserManager.Instance.RoleLogicID != iRoleLogicId) return;
            // A different card was bought, which changes the owned set, so only the hints refresh;
            // when this card itself was bought, End removes it.
            if (eventCardLogicID != m_iSkillLogicId)
            {
                RefreshShopItem();
                return;
            }
            this.End();
        }
        catch (Exception e)
        {
            Common.LoggerLib.Error(e.ToString());
        }
    }

    /// <summary>
    /// 功法位置交换消息
    /// </summary>
    void onEventCallback_UpdateSkillPos(long iRoleLogicId, int iSource, int iTarget)
    {
        if (UserManager.Instance.RoleLogicID != iRoleLogicId)
            return;

        // Swaps where both source and target are 9 or above are ignored; any swap touching a
        // position below 9 refreshes the hints.
        if (iSource >= 9 && iTarget >= 9)
            return;

        RefreshShopItem();
    }

    /// <summary>
    /// The order matters: fields are set and the UI is reparented, then Refresh(1) applies the wood
    /// skin and caches the hint objects, and only then can RefreshShopItem use them.
    /// </summary>
    public void SetAuraFieldShopInfo(FightShopSkillPoint kShopSkillPoint, int index, GameObject panelShopKongFu)
    {
        m_ikGoIndex = index;
        m_kShopSkillPoint = kShopSkillPoint;
        m_iStage = kShopSkillPoint.m_kSkillItem.SkillStage;
        m_iSkillLogicId = kShopSkillPoint.m_kSkillItem.m_iLogicID;
        m_iSkillLevel = kShopSkillPoint.m_kSkillItem.SkillLevel;
        m_kConfig_Skill = kShopSkillPoint.m_kSkillItem.m_kSkillObject;
        // Routes the background click to a purchase of slot m_ikGoIndex.
        m_kOpenSkillDetail = onClickButtonDoShop;
        m_kUIObject.transform.SetParent(panelShopKongFu.transform, false);
        m_bBaseEnd = true;
        this.Refresh(1);
        RefreshShopItem();
    }

    /// <summary>
    /// 刷新自动商店功法
    /// </summary>
    private void RefreshShopItem()
    {
        if (m_bDestroy)
        {
            LoggerLib.Error("UISub_Common_SkillCard RefreshShopItem is m_bDestroy");
            return;
        }
        if (m_kShopSkillPoint == null) return;

        // 显示基础组件
        m_kPlane_ShopKongFu.SetActive(true);
        // Both hints are hidden first, so a hint that no longer applies disappears.
        m_kImage_SectHint.SetActive(false);
        m_kImage_WayHint.SetActive(false);

        bool bShowSectHint = false;
        bool bShowWayHint = false;
        string sFateHintContent_Sect = "";
        string sFateHintContent_Way = "";


        // When the slot has no item, the plane stays visible with both hints hidden and the price
        // is not updated.
        if (m_kShopSkillPoint?.m_kSkillItem == null)
        {
            return;
        }



        int iNewCardID_Sect = m_kShopSkillPoint.m_kSkillItem.SkillSect;
        List<int> lstCardID;
        //门派+1预测
        if (this.GetAllSectFateTakeEffectDict(true).TryGetValue(iNewCardID_Sect, out lstCardID) && !lstCardID.Contains(m_kShopSkillPoint.m_kSkillItem.m_iConfigID))
        {
            List<int> kparam = Config_Sects.Instance.Get(iNewCardID_Sect).kRequired;
            for (int i = 0; i < kparam.Count; i++)
            {
                if (lstCardID.Count == (kparam[i] - 1))
                {
                    bShowSectHint = true;
                    sFateHintContent_Sect = (lstCardID.Count + 1) + Config_Sects.Instance.Get(iNewCardID_Sect).kName + "激活!";
                }
            }
        }

        int iNewCardID_Way = m_kShopSkillPoint.m_kSkillItem.SkillWay;
        // Same prediction for the way, reusing lstCardID with the way-keyed dictionary.
        if (this.GetAllSectFateTakeEffectDict(false).TryGetValue(iNewCardID_Way, out lstCardID) && !lstCardID.Contains(m_kShopSkillPoint.m_kSkillItem.m_iConfigID))
        {
            List<int> kparam2 = Config_Ways.Instance.Get(iNewCardID_Way).kRequired;
            for (int i = 0; i < kparam2.Count; i++)
            {
                if (lstCardID.Count == (kparam2[i] - 1))
                {
                    bShowWayHint = true;
                    sFateHintContent_Way = (lstCardID.Count + 1) + Config_Ways.Instance.Get(iNewCardID_Way).kName + "激活!";
                }
            }
        }

        if (bShowSectHint)
        {
            // 门派缘分图标改变
            string sFateIcon_Sect = Config_Sects.Instance.Get(iNewCardID_Sect).kFateIcon;
            Sprite kSprite = UIManager.Instance.GetImageSprite(sFateIcon_Sect, "DynUI_Utility");
            m_kImage_SectHint.transform.GetChild(0).GetComponent<Image>().sprite = kSprite;
            m_kImage_SectHint.transform.GetChild(1).GetComponent<Text>().text = sFateHintContent_Sect;
            m_kImage_SectHint.SetActive(true);
            // The sect hint sits at y=5; the way hint below moves to y=-60 when both show, so they
            // stack.
            m_kImage_SectHint.transform.localPosition = new Vector3(0, 5, 0);
        }
        if (bShowWayHint)
        {
            // 功法缘分图标改变
            string sFateIcon_Way = Config_Ways.Instance.Get(iNewCardID_Way).kFateIcon;
            Sprite kSprite = UIManager.Instance.GetImageSprite(sFateIcon_Way, "DynUI_Utility");
            m_kImage_WayHint.transform.GetChild(0).GetComponent<Image>().sprite = kSprite;
            m_kImage_WayHint.transform.GetChild(1).GetComponent<Text>().text = sFateHintContent_Way;
            m_kImage_WayHint.SetActive(true);
            m_kImage_WayHint.transform.localPosition = new Vector3(0, bShowSectHint ? -60 : 5, 0);
        }



        // 设置Money的值
        m_kRcScript.Get("Text_Money").GetComponent<Text>().text = m_kShopSkillPoint.m_kSkillItem.SkillPrice.ToString();

        // 显示效果
        DisplayShopSkillHint();
    }

    /// <summary>
    /// Rebuilds the row of small icons for copies of this shop skill the player already owns,
    /// highest star first.
    /// </summary>
    private void DisplayShopSkillHint()
    {
        foreach (GameObject skillObj in m_kSmallIconList)
        {
            ObjectPool.Instance.Recycle(skillObj);
        }
        m_kSmallIconList.Clear();

        List<FightRoleSkillItem> lstFightSkill = new List<FightRoleSkillItem>();
        // Unlike GetAllSectFateTakeEffectDict, this does not skip skill points whose position is
        // None.
        foreach (FightRoleSkillPoint skillPoint in FightManager.Instance.FightPlayerRoleItem.m_kRoleSkillPointList)
        {
            if (skillPoint.m_kSkillItem != null && m_kShopSkillPoint.m_kSkillItem != null)
            {
                if (m_kShopSkillPoint.m_kSkillItem.m_iConfigID == skillPoint.m_kSkillItem.m_iConfigID)
                {
                    lstFightSkill.Add(skillPoint.m_kSkillItem);

                }
            }
        }

        // 按星级降序排序
        lstFightSkill.Sort((item1, item2) => { return item2.m_iStarLevel.CompareTo(item1.m_iStarLevel); });

        // Sprite name is SmallModel plus "_Level" plus the star; owned stars 1 and 3 give the
        // Level3 icon, then the Level1 icon.
        foreach (FightRoleSkillItem item in lstFightSkill)
        {
            GameObject skillObj = ObjectPool.Instance.Fetch("UISubSmallSkillIcon", "uiprefab");
            string sIconSprite = m_kShopSkillPoint.m_kSkillItem.SkillSmallModel + "_Level" + item.m_iStarLevel;
            skillObj.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(sIconSprite, "DynUI_Utility");
            skillObj.transform.SetParent(m_kPanelSmallRoot.transform, false);
            m_kSmallIconList.Add(skillObj);
        }
    }

    /// <summary>
    /// Maps each sect (bSect true) or way to the distinct config ids among the player's positioned
    /// skills. Example: two copies of 101 and one of 102, all in sect 5, give {5: [101, 102]},
    /// because duplicates count once.
    /// </summary>
    private Dictionary<int, List<int>> GetAllSectFateTakeEffectDict(bool bSect)
    {
        Dictionary<int, List<int>> lstSectFate = new Dictionary<int, List<int>>();
        foreach (FightRoleSkillPoint skillPoint in FightManager.Instance.FightPlayerRoleItem.m_kRoleSkillPointList)
        {
            if (skillPoint == null) continue;
            if (skillPoint.m_kSkillPos == FIGHT_SKILL_POS.None) continue;
            if (skillPoint.m_kSkillItem == null) continue;
            int sect = bSect ? skillPoint.m_kSkillItem.SkillSect : skillPoint.m_kSkillItem.SkillWay;

            if (lstSectFate.ContainsKey(sect))
            {
                if (!lstSectFate[sect].Contains(skillPoint.m_kSkillItem.m_iConfigID))
                {
                    lstSectFate[sect].Add(skillPoint.m_kSkillItem.m_iConfigID);
                }

            }
            else
            {
                List<int> cardid = new List<int>();
                cardid.Add(skillPoint.m_kSkillItem.m_iConfigID);
                lstSectFate.Add(sect, cardid);

            }
        }

        return lstSectFate;
    }

    /// <summary>
    /// Stores the click index and callback, then delegates to the two-argument overload.
    /// </summary>
    public void SetBaseInfo(ST_ROLE_SKILL_ITEM kSkillInfo, int iGoIndex, Action<int> kAction, int iLevel = 3)
    {
        m_ikGoIndex = iGoIndex;
        m_kOpenSkillDetail = kAction;
        this.SetBaseInfo(kSkillInfo, iLevel);
    }

    /// <summary>
    /// Lights the guide mark when another copy of the same config can merge into this one.
    /// Precondition: a non-empty kConfigCountDict must contain kSkillInfo.ConfigID, or the indexer
    /// throws KeyNotFoundException.
    /// </summary>
    public void CheckCanStageUp(Dictionary<int, List<ST_ROLE_SKILL_ITEM>> kConfigCountDict, ST_ROLE_SKILL_ITEM kSkillInfo)
    {
        // Reset first, so the mark is cleared on every early return.
        bStateDirty = false;
        m_kRcScript.Get("FX_UI_Guide_Mark")?.SetActive(false);

        if (kConfigCountDict.Count == 0)
        {
            return;
        }
        // A single copy has nothing to merge with.
        if (kConfigCountDict[kSkillInfo.ConfigID].Count == 1)
        {
            return;
        }
        if (kSkillInfo.Stage >= SkillItemsHelper.m_iSkillMaxStage)
        {
            return;
        }

        for (int i = 0; i < kConfigCountDict[kSkillInfo.ConfigID].Count; i++)
        {
            ST_ROLE_SKILL_ITEM Item = kConfigCountDict[kSkillInfo.ConfigID][i];

            // The other copy must have a different logic id, and this stage plus its stage plus
            // one must stay within the max. Example: max 3, with both cards at stage 1, gives
            // 1+2=3, so the card is marked.
            if (Item.LogicID != kSkillInfo.LogicID && ((kSkillInfo.Stage) + (Item.Stage + 1)) <= SkillItemsHelper.m_iSkillMaxStage)
            {
                bStateDirty = true;
                m_kRcScript.Get("FX_UI_Guide_Mark")?.SetActive(true);
                break;
            }
        }
    }

    /// <summary>
    /// Level and stage fall back to 0 when kSkillInfo is null; the config falls back to
    /// kSkillInfo.ConfigID only when unset.
    /// </summary>
    public void SetBaseInfo(ST_ROLE_SKILL_ITEM kSkillInfo, int iLevel = 3)
    {
        if (m_kConfig_Skill == null)
            m_kConfig_Skill = Config_Skill.Instance.Get(kSkillInfo.ConfigID);

        m_iStage = 0;
        m_iSkillLevel = 0;
        if (kSkillInfo != null)
        {
            m_iSkillLevel = kSkillInfo.Level;
            m_iStage = kSkillInfo.Stage;
        }

        Refresh(iLevel);
    }

    /// <summary>
    /// Looks up the card's child objects by name, caches them, resets the shop plane, guide mark
    /// and animator, then fills every static field from m_kConfig_Skill.
    /// </summary>
    void Refresh(int iLevel)
    {
        m_kRcScript.Get("FX_UI_Guide_Mark")?.SetActive(false);

        m_kUIObject.transform.localScale = Vector3.one;
        m_kPlane_ShopKongFu = m_kRcScript.Get("Plane_ShopKongFu");
        m_kPlane_ShopKongFu.SetActive(false);

        // 点击跳转到详情界面
        m_kButton_Info = m_kRcScript.Get("Button_Info").GetComponent<Button>();
        // Listeners are removed before being added, so repeated Refresh calls never stack
        // handlers.
        m_kButton_Info.onClick.RemoveAllListeners();
        m_kButton_Info.onClick.AddListener(onClickButtonDetail);

        // 缘分提示
        m_kImage_SectHint = m_kRcScript.Get("Image_SectHint");
        m_kImage_WayHint = m_kRcScript.Get("Image_WayHint");
        m_kPanelSmallRoot = m_kRcScript.Get("Panel_SmallRoot");

        //更新五星
        var mWuXingScore = m_kRcScript.Get("Image_WuXingScore");
        // The element mark shows only during a fight in which the local player's role is found.
        if (FightManager.Instance.m_kFightInstance != null)
        {
            FightRoleItem kRole = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);
            mWuXingScore.SetActive(kRole != null);
            if (kRole != null)
                mWuXingScore.GetComponent<Image>().sprite = UILib.GetWuXingMarkSprite(m_kConfig_Skill.iID, (int)kRole.m_kWuXing);
        }
        else
        {
            mWuXingScore.SetActive(false);
        }

        m_kAnimator = m_kUIObject.GetComponent<Animator>();
        // The animator stays off until PlayAnim_Hint or PlayAnim_Hint2 turns it on.
        m_kAnimator.enabled = false;

        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kConfig_Skill.kName;
        m_kRcScript.Get("Text_Name").GetComponent<Text>().color = UILib.GetCorlorById(m_kConfig_Skill.iQuality);
        m_kRcScript.Get("Image_SkillType").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite("pic_skilltype_" + m_kConfig_Skill.kSkillType.ToString(), "DynUI_Utility");
        m_kRcScript.Get("Image_BGLayer1").GetComponent<Image>().sprite = UILib.GetSkillCardLayerSpriteByQuality(m_kConfig_Skill.iQuality);

        m_kBook_Z = m_kRcScript.Get("Spine_Book").GetComponent<Spine.Unity.SkeletonGraphic>();
        m_kSkill_Z = m_kRcScript.Get("Spine_KongFu").GetComponent<Spine.Unity.SkeletonGraphic>();
        m_kSkill_Z.skeletonDataAsset = UILib.GetSkeletonDataAsset(m_kConfig_Skill.kModel + "_z_SkeletonData");
        m_kSkill_Z.Initialize(true);
        m_kRcScript.Get("Text_Level").GetComponent<Text>().text = $"{m_iSkillLevel}级";

        Transform kStats = m_kRcScript.Get("Panel_Star").transform;
        // Lights the first m_iStage stars; stage 2 with five children turns on children 0 and 1.
        for (int i = 0; i < kStats.childCount; i++)
        {
            kStats.GetChild(i).gameObject.SetActive(i < m_iStage);
        }

        // 门派缘分
        var kSectConfig = Config_Sects.Instance.Get(m_kConfig_Skill.iSect);
        m_kRcScript.Get("Button_Sect").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSectConfig.kFateIcon, "DynUI_Utility");

        // 功法缘分
        var kWaysConfig = Config_Ways.Instance.Get(m_kConfig_Skill.iWay);
        m_kRcScript.Get("Button_Way").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kWaysConfig.kFateIcon, "DynUI_Utility");

        InitSpine(iLevel);

        // Queues the looping idle after a one-shot born animation; Update applies the first frame
        // at once.
        if (m_bPlayAnim == true)
        {
            m_kSkill_Z.AnimationState.SetAnimation(0, "born_anim", false);
            m_kSkill_Z.AnimationState.AddAnimation(0, "idle_anim", true, 0f);
            m_kSkill_Z.Update();
            m_kBook_Z.AnimationState.SetAnimation(0, "born_anim", false);
            m_kBook_Z.AnimationState.AddAnimation(0, "idle_anim", true, 0f);
            m_kBook_Z.Update();
        }

        // 卡牌背景
        m_kButton_BK = m_kRcScript.Get("Button_BK").GetComponent<Button>();
        m_kButton_BK.onClick.RemoveAllListeners();
        m_kButton_BK.onClick.AddListener(onClickButton_BK);
        m_kImage_BK = m_kRcScript.Get("Button_BK").GetComponent<Image>();
        // With bSelect true the overlay follows m_bSelected, but its first child stays hidden.
        ResolveSkillCard(m_bSelected, true);
    }

    /// <summary>
    /// Effect name is "Fx_Ui_Kaipai_" plus a quality letter: White W, Green G, Blue B, Purple P,
    /// Orange Y.
    /// </summary>
    internal void PlayFx_KaiPai()
    {
        ClearFx_KaiPai();
        string effectName = "Fx_Ui_Kaipai_";
        switch ((FIGHT_SKILL_QUALITY)m_kConfig_Skill.iQuality)
        {
            case FIGHT_SKILL_QUALITY.White: effectName += "W"; break;
            case FIGHT_SKILL_QUALITY.Green: effectName += "G"; break;
            case FIGHT_SKILL_QUALITY.Blue: effectName += "B"; break;
            case FIGHT_SKILL_QUALITY.Purple: effectName += "P"; break;
            case FIGHT_SKILL_QUALITY.Orange: effectName += "Y"; break;
            default: effectName = null; break;
        }

        if (m_kFx_Ui_Kaipai != null) return;

        // Kept so ClearFx_KaiPai and End can remove the effect.
        m_kFx_Ui_Kaipai = EffectManager.Instance.SpawnChildEffect(effectName, m_kUIObject.transform, -1f, "");

    }

    internal void ClearFx_KaiPai()
    {
        if (m_kFx_Ui_Kaipai == null) return;
        EffectManager.Instance.ClearEffect(m_kFx_Ui_Kaipai);
        m_kFx_Ui_Kaipai = null;
    }

    /// <summary>
    /// Skin is chosen by iLevel: 1 is wood, 2 is iron, and 3 or any other value is gold. The small
    /// icon becomes SmallModel plus "_Level" plus iLevel, so level 2 gives iron and "_Level2".
    /// </summary>
    public void InitSpine(int iLevel)
    {
        m_kSkill_Z.initialSkinName = "gold";
        switch (iLevel)
        {
            case 1:
                m_kSkill_Z.initialSkinName = "wood";
                break;
            case 2:
                m_kSkill_Z.initialSkinName = "iron";
                break;
            case 3:
                m_kSkill_Z.initialSkinName = "gold";
                break;
        }
        m_kSkill_Z.skeletonDataAsset = UILib.GetSkeletonDataAsset(m_kConfig_Skill.kModel + "_z_SkeletonData");
        m_kSkill_Z.Initialize(true);

        m_kRcScript.Get("Image_SmallIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite($"{m_kConfig_Skill.kSmallModel}_Level{iLevel}", "DynUI_Utility");
    }

    public void PlayAnim_Hint()
    {
        // Re-enables the animator that Refresh turned off and plays from time 0 on layer 0, so
        // each call restarts the clip.
        m_kAnimator.enabled = true;
        m_kAnimator.Play("UIAnim_UISub_Common_SkillCard_1", 0, 0);
    }

    public void PlayAnim_Hint2()
    {
        m_kAnimator.enabled = true;
        m_kAnimator.Play("UIAnim_UISub_Common_SkillCard_2", 0, 0);
    }    

    /// <summary>
    /// Spawns a flash at once. After 0.5s it raises m_iStage to iStage with an effect on each newly
    /// reached Panel_StarEmpty slot. After another 0.5s it lights Panel_Star and calls
    /// kAnimComplete. Example: stage 1 to 3 spawns effects on children 1 and 2; when iStage is not
    /// higher, no star effect spawns.
    /// </summary>
    public void PlayAnim_StageUp(int iStage, Action kAnimComplete)
    {
        Sequence kSequence = DOTween.Sequence();
        EffectManager.Instance.SpawnChildEffect("Fx_ui_Shengjieshanguang", m_kUIObject.transform, 2, "");
        kSequence.AppendInterval(0.5f);
        kSequence.AppendCallback(() =>
        {
            var kStats = m_kRcScript.Get("Panel_StarEmpty").transform;
            while (m_iStage < iStage)
            {
                m_iStage++;
                GameObject kStar = kStats.GetChild(m_iStage - 1).gameObject;
                EffectManager.Instance.SpawnChildEffect("Fx_ui_Kapaishengxing", kStar.transform, 2, "");
            }
        });
        kSequence.AppendInterval(0.5f);
        kSequence.AppendCallback(() =>
         {
             var kStats = m_kRcScript.Get("Panel_Star").transform;
             for (int i = 0; i < kStats.childCount; i++)
             {
                 kStats.GetChild(i).gameObject.SetActive(i < iStage);
             }

             kAnimComplete?.Invoke();
         });
    }

    /// <summary>
    /// The overlay shows when bResolve is true; its first child shows only when resolving and not
    /// selecting.
    /// </summary>
    public void ResolveSkillCard(bool bResolve, bool bSelect = false)
    {
        if (m_kRcScript == null) return;
        GameObject kResolve = m_kRcScript.Get("Image_AutoResolve");
        kResolve.SetActive(bResolve);
        kResolve.transform.GetChild(0).gameObject.SetActive(bResolve && !bSelect);
    }

    public void onClickButton_BK()
    {
        // Does nothing when no callback was given.
        m_kOpenSkillDetail?.Invoke(m_ikGoIndex);
    }

    public bool Select()
    {
        // Flips selection and returns the new state.
        m_bSelected = !m_bSelected;
        ResolveSkillCard(m_bSelected, true);
        return m_bSelected;
    }

    public override void Update(float dt)
    {
    }

    /// <summary>
    /// Listeners are always removed, but the cleanup below runs only for the creator. base.End runs
    /// only for shop or animated cards; other cards reach base.End only through EndAndDestroy.
    /// </summary>
    public override void End()
    {
        if (m_bDestroy)
        {
            Common.LoggerLib.Error("m_bDestroy error");
            return;
        }
        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.RemoveListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
        EventLib.RemoveListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);
        EventLib.RemoveListener<long, int>(FightEvent.SwitchWuXing, onEventCallbackSwitchWuXing);

        
        if (!m_bCreator) return;
        m_kRcScript.Get("FX_UI_Guide_Mark")?.SetActive(false);
        ClearFx_KaiPai();
        m_kButton_BK?.onClick.RemoveListener(onClickButton_BK);
        m_kButton_Info?.onClick.RemoveListener(onClickButtonDetail);

        foreach (GameObject skillObj in m_kSmallIconList)
        {
            ObjectPool.Instance.Recycle(skillObj);
        }
        m_kSmallIconList.Clear();

        if (m_bBaseEnd || m_bPlayAnim)
        {
            // Advances both skeletons by 100 seconds before base.End, running any queued born
            // animation to its end.
            m_kBook_Z.Update(100);
            m_kSkill_Z.Update(100);
            base.End();
        }
    }

    internal void EndAndDestroy()
    {
        // Calls base.End directly, without removing listeners or recycling icons.
        base.End();
    }

    public void onClickButtonDoShop(int iPos)
    {
        // Sends the purchase request for slot iPos only if FightManager allows it; removal happens
        // later, in onEventCallback_PayCard, when PaySkill carries this card's logic id.
        if (!FightManager.Instance.CheckPaySkillItem(iPos)) return;
        var kSender = new Client2GameServer_ReqPaySkillItem_Sender();
        kSender.m_kMessage.TargetPos = iPos;
        kSender.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// Replays the born-then-idle sequence without reapplying the skin.
    /// </summary>
    public void PlayAnimSpawn()
    {
        m_kBook_Z.AnimationState.SetAnimation(0, "born_anim", false);
        m_kSkill_Z.AnimationState.SetAnimation(0, "born_anim", false);
        m_kBook_Z.AnimationState.AddAnimation(0, "idle_anim", true, 0f);
        m_kSkill_Z.AnimationState.AddAnimation(0, "idle_anim", true, 0f);
        m_kBook_Z.Update();
        m_kSkill_Z.Update();
    }

    public void PlayAnimIdle()
    {
        // Replaces whatever is playing on track 0 with the looping idle.
        m_kBook_Z.AnimationState.SetAnimation(0, "idle_anim", true);
        m_kSkill_Z.AnimationState.SetAnimation(0, "idle_anim", true);
        m_kBook_Z.Update();
        m_kSkill_Z.Update();
    }
}
