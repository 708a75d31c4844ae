/*
 * Displays one skill offered in the fight shop as a card: its name, quality background, stars,
 * level, spine model, five-element mark, price with affordability, and hints when buying it would
 * reach a sect or way requirement count. Start registers fight-event listeners, and
 * SetAuraFieldShopInfo binds a FightShopSkillPoint, reparents the card and then calls Refresh
 * followed by RefreshShopItem. Refresh must run first because it caches the child objects that
 * RefreshShopItem writes to. Later events call RefreshShopItem again, and a purchase of this
 * card's own logic ID ends the card. End removes the listeners, recycles pooled icons and calls
 * base.End only once the card has been bound.
 */
using Common;
using Spine.Unity;
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class UIAuraFiald_Shop_SkillCard : UISubBase {
    /// <summary>
    /// When set before Start, the card's UI object is reparented under this object without keeping
    /// its world position.
    /// </summary>
    private GameObject m_kPar = null;
    /// <summary>
    /// Passed by onClickButton_BK to m_kOpenSkillDetail, which is bound to onClickButtonDoShop, so
    /// it becomes the target position of the buy request.
    /// </summary>
    private int m_ikGoIndex;

    private FightShopSkillPoint m_kShopSkillPoint = null;
    /// <summary>
    /// Null until SetAuraFieldShopInfo binds it; the background click uses a null-conditional
    /// invoke, so clicking before binding does nothing.
    /// </summary>
    private System.Action<int> m_kOpenSkillDetail = null;

    public Config_Skill_Object m_kConfig_Skill = null;

    public SkeletonGraphic m_kSkill_Z;
    public SkeletonGraphic m_kBook_Z;
    private Button m_kButton_BK;

    public bool        m_bSelected = false;

    private Image m_kImage_BK;


    /// <summary>
    /// Copied from the skill item at binding; drives how many stars Refresh shows, and
    /// PlayAnim_StageUp raises it.
    /// </summary>
    private int m_iStage;
    private long m_iSkillLogicId;
    private int m_iSkillLevel;
    private Animator m_kAnimator;
    private GameObject m_kFx_Ui_Kaipai;
    /// <summary>
    /// Set only by SetAuraFieldShopInfo; End forces the spine updates and calls base.End only when
    /// this is true.
    /// </summary>
    private bool m_bBaseEnd = false;

    public bool bStateDirty;

    /// <summary>
    /// Each listener added here is removed in End with the same type arguments and handler, which
    /// is what lets the removal match it.
    /// </summary>
    public override void Start(params object[] p) {
        base.Start(p);

        if (m_kPar != null) {
            m_kUIObject.transform.SetParent(m_kPar.transform, false);
        }

        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        Common.EventLib.AddListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
        Common.EventLib.AddListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);
        Common.EventLib.AddListener<long, int>(FightEvent.SwitchWuXing, onEventCallbackSwitchWuXing);
        EventLib.AddListener<long, int, int, int, bool>(FightEvent.EnhanceExp, onEventCallback_EnhanceExp);
        EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);

    }

    /// <summary>
    /// A missing local role item counts as not locked through the ?? false, so the card refreshes
    /// in that case.
    /// </summary>
    private void onEventCallback_ReadlyState(int obj) {
        if (FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID)?.m_bLockRefresh ?? false) {
            return;
        }

        RefreshShopItem();
    }

    private void onEventCallback_EnhanceExp(long arg1, int arg2, int arg3, int arg4, bool arg5) {
        RefreshShopItem();
    }

    /// <summary>
    /// Ignores other roles' switches; after the card is destroyed it logs and returns instead of
    /// touching UI objects.
    /// </summary>
    private void onEventCallbackSwitchWuXing(long iRoleID, int iWuXing) {
        if (m_bDestroy) {
            LoggerLib.Error($"{this}has be destroy");
            return;
        }
        if (iRoleID != UserManager.Instance.RoleLogicID) return;
        m_kRcScript.Get("Image_WuXingScore").GetComponent<Image>().sprite = UILib.GetWuXingMarkSprite(this.m_kConfig_Skill.iID, iWuXing);
    }


    /// <summary>
    /// Does nothing until a shop point is bound; inside the delayed call it first ends any open
    /// skill tip so only one is shown, and it creates no tip when the UIAuraField singleton is not
    /// open.
    /// </summary>
    private void onClickButtonDetail()
    {
        if (m_kShopSkillPoint == null) { return; }
        UtilsLib.InvokeDelay(()=> {
            //先删除所有的tip
            var UITips = UIManager.Instance.GetSingleUI<UITipsSkill>();
            if (UITips != null) { UITips.End(); }

            UIAuraField auraField = UIManager.Instance.GetSingleUI<UIAuraField>();
            if (auraField != null) {
                UIManager.Instance.CreateSingleUI<UITipsSkill>(UI_LAYOUT.UiModule, auraField.m_Panel_SafeArea, 
                    m_kShopSkillPoint.m_kSkillItem.m_iConfigID,
                    1,
                    m_kShopSkillPoint.m_kSkillItem.m_iSkillStage,
                    m_kShopSkillPoint.m_kSkillItem.SkillLevel).SetMainWuXingInfo(auraField.m_kUIWuXing);
            }
        });
    }
    
    /// <summary>
    /// Any sale by the local player refreshes the card, because coin totals and owned skills feed
    /// the price colour, hints and small icons.
    /// </summary>
    private void onEventCallback_SellCard(long iRoleLogicId, int pos, long iLogicId, int iSellPrice)
    {
        if (UserManager.Instance.RoleLogicID != iRoleLogicId) return;
        RefreshShopItem();
    }

    /// <summary>
    /// Buying this exact card ends it; any other purchase by the local player only refreshes it,
    /// since coins and owned skills have changed.
    /// </summary>
    private void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        if (UserManager.Instance.RoleLogicID != iRoleLogicId) return;
        if (eventCardLogicID != m_iSkillLogicId) {
            RefreshShopItem();
            return;
        }

        End();
    }
    private void onEventCallback_UpdateSkillPos(long iRoleLogicId, int iSource, int iTarget)
    {
        if (UserManager.Instance.RoleLogicID != iRoleLogicId) return;
        // Example: a move from 3 to 10 refreshes, while 9 to 12 returns early, because both
        // indices are 9 or higher.
        if (iSource >= 9 && iTarget >= 9) return; //在商店交换
        RefreshShopItem();
    }
    /// <summary>
    /// Pooled icon objects; recycled before each rebuild in DisplayShopSkillHint and again in End.
    /// </summary>
    private List<GameObject> m_kSmallIconList = new List<GameObject>();
    /// <summary>
    /// Stores the skill's stage, logic ID, level and config before Refresh, because Refresh reads
    /// them to build the static visuals.
    /// </summary>
    public void SetAuraFieldShopInfo(FightShopSkillPoint kShopSkillPoint, int index, GameObject panelShopKongFu) {
        m_ikGoIndex = index;
        m_kShopSkillPoint = kShopSkillPoint;
        m_iStage = kShopSkillPoint.m_kSkillItem.SkillStage;
        m_iSkillLogicId = kShopSkillPoint.m_kSkillItem.m_iLogicID;
        m_iSkillLevel = kShopSkillPoint.m_kSkillItem.SkillLevel;
        m_kConfig_Skill = kShopSkillPoint.m_kSkillItem.m_kSkillObject;
        m_kOpenSkillDetail = onClickButtonDoShop;
        m_kUIObject.transform.SetParent(panelShopKongFu.transform, false);
        m_bBaseEnd = true;
        
        Refresh(1);
        RefreshShopItem();
    }

    GameObject m_kPlane_ShopKongFu;
    Button m_kButton_Info;
    private GameObject m_kImage_SectHint;
    private GameObject m_kImage_WayHint;
    /// <summary>
    /// The reset runs before the null check, so a card without a skill item ends with the panel
    /// shown and both hints hidden; the fields used here come from Refresh.
    /// </summary>
    void RefreshShopItem() {
        m_kPlane_ShopKongFu.SetActive(true);
        m_kImage_SectHint.SetActive(false);
        m_kImage_WayHint.SetActive(false);

        bool bSectHintActive = false;
        bool bWayHintActive = false;
        string sectShowText = "";
        string wayShowText = "";

        if (m_kShopSkillPoint?.m_kSkillItem == null) { return; }

        int skillSect = m_kShopSkillPoint.m_kSkillItem.SkillSect;
        List<int> list;
        // Example: the player owns two distinct config IDs in this sect and the sect's
        // requirements are {3, 5}; 2 equals 3 - 1, so the hint reads the count 3 and the sect
        // name. No hint appears when this config ID is already owned, or when the player owns
        // nothing in the sect, since the key is then absent.
        if (GetAllSectFateTakeEffectDict(true).TryGetValue(skillSect, out list) 
            && !list.Contains(m_kShopSkillPoint.m_kSkillItem.m_iConfigID)) {
            foreach (var required in Config_Sects.Instance.Get(skillSect).kRequired) {
                if (list.Count == (required - 1)){
                    bSectHintActive = true;
                    sectShowText = $"{list.Count + 1}{Config_Sects.Instance.Get(skillSect).kName}激活!";
                }
            }
        }

        int skillWay = m_kShopSkillPoint.m_kSkillItem.SkillWay;
        // Same test for the way, reusing list with a dictionary keyed by SkillWay.
        if (GetAllSectFateTakeEffectDict(false).TryGetValue(skillWay, out list) 
            && !list.Contains(m_kShopSkillPoint.m_kSkillItem.m_iConfigID)) {
            foreach (var required in Config_Ways.Instance.Get(skillWay).kRequired) {
                if (list.Count == (required - 1)) {
                    bWayHintActive = true;
                    wayShowText = $"{list.Count + 1}{Config_Ways.Instance.Get(skillWay).kName}激活!";
                }
            }
        }

        if (bSectHintActive) {
            var iconAssetName = Config_Sects.Instance.Get(skillSect).kFateIcon;
            var iconSprite = UIManager.Instance.GetImageSprite(iconAssetName, "DynUI_Utility");
            m_kImage_SectHint.transform.GetChild(0).GetComponent<Image>().sprite = iconSprite;
            m_kImage_SectHint.transform.GetChild(1).GetComponent<Text>().text = sectShowText;
            m_kImage_SectHint.SetActive(true);
            // The sect hint always sits at y = 5.
            m_kImage_SectHint.transform.localPosition = new Vector3(0, 5, 0);
        }

        if (bWayHintActive) {
            var iconAssetName = Config_Ways.Instance.Get(skillWay).kFateIcon;
            var iconSprite = UIManager.Instance.GetImageSprite(iconAssetName, "DynUI_Utility");
            m_kImage_WayHint.transform.GetChild(0).GetComponent<Image>().sprite = iconSprite;
            m_kImage_WayHint.transform.GetChild(1).GetComponent<Text>().text = wayShowText;
            m_kImage_WayHint.SetActive(true);
            // The way hint takes y = 5 when shown alone and y = -60 below the sect hint when both
            // are shown.
            m_kImage_WayHint.transform.localPosition = new Vector3(0, !bSectHintActive ? 5 : -60, 0);
        }

        var moneyText = m_kRcScript.Get("Text_Money").GetComponent<Text>();
        moneyText.text = m_kShopSkillPoint.m_kSkillItem.SkillPrice.ToString();
        // Equal coin and price counts as affordable: with 3 coins and price 3 the text is white
        // and the grey mask hidden; with 2 coins the text turns red and the mask shows.
        bool bMoneyEnough = FightManager.Instance.FightPlayerRoleItem.m_iCoin >= m_kShopSkillPoint.m_kSkillItem.SkillPrice;
        m_kRcScript.Get("Image_MaskGrey").SetActive(!bMoneyEnough);
        moneyText.color = bMoneyEnough ? Color.white : Color.red;

        DisplayShopSkillHint();
    }



    /// <summary>
    /// Shows one small icon per owned skill sharing this card's config ID, checked over every slot
    /// regardless of its position.
    /// </summary>
    private void DisplayShopSkillHint() {
        foreach (var item in m_kSmallIconList)
        {
            ObjectPool.Instance.Recycle(item);
        }

        m_kSmallIconList.Clear();

        List<FightRoleSkillItem> list = new List<FightRoleSkillItem>();
        foreach (var roleSkillPoint in FightManager.Instance.FightPlayerRoleItem.m_kRoleSkillPointList)
        {
            if (roleSkillPoint.m_kSkillItem != null && m_kShopSkillPoint.m_kSkillItem != null && m_kShopSkillPoint.m_kSkillItem.m_iConfigID == roleSkillPoint.m_kSkillItem.m_iConfigID)
            {
                list.Add(roleSkillPoint.m_kSkillItem);
            }           
        }

        // Comparing item2 against item1 gives descending star order; List.Sort is not stable, so
        // equal star levels keep no set order.
        list.Sort((FightRoleSkillItem item1, FightRoleSkillItem item2)=> { return item2.m_iStarLevel.CompareTo(item1.m_iStarLevel); });

        foreach (var item in list)
        {
            GameObject smallIconGo = ObjectPool.Instance.Fetch("UISubSmallSkillIcon", "uiprefab");
            // Example: star level 2 gives the asset name SkillSmallModel followed by _Level2.
            string iconAssetName = m_kShopSkillPoint.m_kSkillItem.SkillSmallModel + $"_Level{item.m_iStarLevel}";
            var iconSprite = UIManager.Instance.GetImageSprite(iconAssetName, "DynUI_Utility");
            smallIconGo.GetComponent<Image>().sprite = iconSprite;
            smallIconGo.transform.SetParent(m_kPanelSmallRoot.transform, false);
            m_kSmallIconList.Add(smallIconGo);
        }
    }

    /// <summary>
    /// Groups the distinct config IDs of placed skills by sect when bSect is true, or by way
    /// otherwise. Example: two copies of config 101 and one of 102 in sect 4 give {4: [101, 102]},
    /// a count of 2, because a config ID is added to a list only once.
    /// </summary>
    private Dictionary<int, List<int>> GetAllSectFateTakeEffectDict(bool bSect) {
        Dictionary<int, List<int>> dict = new Dictionary<int, List<int>>();

        foreach (var point in FightManager.Instance.FightPlayerRoleItem.m_kRoleSkillPointList) {
            // Empty slots, slots whose position is None and slots without a skill never count
            // toward any sect or way.
            if (point == null || point.m_kSkillPos == FIGHT_SKILL_POS.None || point.m_kSkillItem == null) {
                continue;
            }
            int key = bSect ? point.m_kSkillItem.SkillSect : point.m_kSkillItem.SkillWay;
            if (dict.ContainsKey(key)) {
                if (!dict[key].Contains(point.m_kSkillItem.m_iConfigID)) {
                    dict[key].Add(point.m_kSkillItem.m_iConfigID);
                }
            } else {
                List<int> list = new List<int>();
                list.Add(point.m_kSkillItem.m_iConfigID);
                dict.Add(key, list);
            }
        }

        return dict;
    }

    GameObject m_kPanelSmallRoot;
    /// <summary>
    /// Caches child objects and sets the visuals that do not change with coins or owned skills;
    /// iLevel is only passed on to InitSpine.
    /// </summary>
    void Refresh(int iLevel = 1) {
        
        m_kUIObject.transform.localScale = Vector3.one;

        m_kPlane_ShopKongFu = m_kRcScript.Get("Plane_ShopKongFu");
        m_kPlane_ShopKongFu.SetActive(false);

        m_kButton_Info = m_kRcScript.Get("Button_Info").GetComponent<Button>();
        // Clearing listeners first keeps repeated Refresh calls from stacking duplicate click
        // handlers.
        m_kButton_Info.onClick.RemoveAllListeners();
        m_kButton_Info.onClick.AddListener(onClickButtonDetail);

        m_kImage_SectHint = m_kRcScript.Get("Image_SectHint");
        m_kImage_WayHint = m_kRcScript.Get("Image_WayHint");
        m_kPanelSmallRoot = m_kRcScript.Get("Panel_SmallRoot");
        var go = m_kRcScript.Get("Image_WuXingScore");
        // The five-element mark is shown only when a fight instance exists and the local role is
        // found.
        if (FightManager.Instance.m_kFightInstance != null) {
            var role = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);
            go.SetActive(role != null);
            if (role != null) {
                go.GetComponent<Image>().sprite = UILib.GetWuXingMarkSprite(this.m_kConfig_Skill.iID, (int)role.m_kWuXing);
            }
        } else {
            go.SetActive(false);
        }


        m_kAnimator = m_kUIObject.GetComponent<Animator>();
        // Stays disabled until PlayAnim_Hint or PlayAnim_Hint2 enables it.
        m_kAnimator.enabled = false;
        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = this.m_kConfig_Skill.kName;
        m_kRcScript.Get("Text_Name").GetComponent<Text>().color = UILib.GetCorlorById(this.m_kConfig_Skill.iQuality);
        var heart_Sprite_Path = "pic_skilltype_" + this.m_kConfig_Skill.kSkillType.ToString();
        var heart_sp = UIManager.Instance.GetImageSprite(heart_Sprite_Path, "DynUI_Utility");
        m_kRcScript.Get("Image_SkillType").GetComponent<Image>().sprite = heart_sp;
        var bk_Sprite_Path = "pic_AuraField_ShopCard_Quality" + this.m_kConfig_Skill.iQuality.ToString();
        var bk_Sp = UIManager.Instance.GetImageSprite(bk_Sprite_Path, "DynUI_Utility");
        m_kRcScript.Get("Image_BGLayer1").GetComponent<Image>().sprite = bk_Sp;

        m_kBook_Z = m_kRcScript.Get("Spine_Book").GetComponent<SkeletonGraphic>();
        m_kSkill_Z = m_kRcScript.Get("Spine_KongFu").GetComponent<SkeletonGraphic>();

        // InitSpine assigns this asset again after setting initialSkinName and reinitializes, so
        // the skin chosen there is the one applied.
        m_kSkill_Z.skeletonDataAsset = UILib.GetSkeletonDataAsset(this.m_kConfig_Skill.kModel+"_z_SkeletonData");
        m_kSkill_Z.Initialize(true);
        m_kRcScript.Get("Text_Level").GetComponent<Text>().text = string.Format("{0}级", this.m_iSkillLevel);

        var panel_star = this.m_kRcScript.Get("Panel_Star").transform;
        for (int i = 0; i < panel_star.childCount; i++) {
            // Example: stage 2 with five star children shows the first two and hides the rest.
            panel_star.GetChild(i).gameObject.SetActive(i<m_iStage);
        }

        var sect_c = Config_Sects.Instance.Get(this.m_kConfig_Skill.iSect);
        m_kRcScript.Get("Button_Sect").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(sect_c.kFateIcon, "DynUI_Utility");

        var Way_c = Config_Ways.Instance.Get(this.m_kConfig_Skill.iWay);
        m_kRcScript.Get("Button_Way").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(Way_c.kFateIcon, "DynUI_Utility");
        
        InitSpine(iLevel);

        m_kButton_BK = m_kRcScript.Get("Button_BK").GetComponent<Button>();
        m_kButton_BK.onClick.RemoveAllListeners();
        m_kButton_BK.onClick.AddListener(onClickButton_BK);
        m_kImage_BK = m_kRcScript.Get("Button_BK").GetComponent<Image>();
    }

    /// <summary>
    /// Clears any earlier effect first; quality maps to a name suffix (White W, Green G, Blue B,
    /// Purple P, Orange Y), while None, Gray and unknown values give a null effect name.
    /// </summary>
    internal void PlayFx_KaiPai() {
        ClearFx_KaiPai();
        var effectName = "Fx_Ui_Kaipai_";
        switch ((FIGHT_SKILL_QUALITY) this.m_kConfig_Skill.iQuality) {
            case FIGHT_SKILL_QUALITY.White:
                effectName += "W";
                break;
            case FIGHT_SKILL_QUALITY.Green:
                effectName += "G";
                break;
            case FIGHT_SKILL_QUALITY.Blue:
                effectName += "B";
                break;
            case FIGHT_SKILL_QUALITY.Purple:
                effectName += "P";
                break;
            case FIGHT_SKILL_QUALITY.Orange:
                effectName += "Y";
                break;
            case FIGHT_SKILL_QUALITY.None:
            case FIGHT_SKILL_QUALITY.Gray:
            default:
                effectName = null;
                break;
        }
        if (m_kFx_Ui_Kaipai != null) { return; }
        m_kFx_Ui_Kaipai = EffectManager.Instance.SpawnChildEffect(effectName, m_kUIObject.transform, -1, "");
    }

    /// <summary>
    /// Does nothing when no effect is held; nulling the field lets the next PlayFx_KaiPai spawn a
    /// new one.
    /// </summary>
    internal void ClearFx_KaiPai() {
        if (m_kFx_Ui_Kaipai == null) { return; }
        EffectManager.Instance.ClearEffect(m_kFx_Ui_Kaipai);
        m_kFx_Ui_Kaipai = null;
    }

    /// <summary>
    /// Level 1 picks wood, 2 iron and 3 gold; any other level keeps the gold set before the switch.
    /// The small icon uses the same level, e.g. level 2 loads kSmallModel followed by _Level2.
    /// </summary>
    public void InitSpine(int iLevel) {
        m_kSkill_Z.initialSkinName = "gold";
        switch (iLevel) {
            case 1:
                this.m_kSkill_Z.initialSkinName = "wood";
                break;
            case 2:
                this.m_kSkill_Z.initialSkinName = "iron";
                break;
            case 3:
                this.m_kSkill_Z.initialSkinName = "gold";
                break;
            default:
                break;
        }

        this.m_kSkill_Z.skeletonDataAsset = UILib.GetSkeletonDataAsset(this.m_kConfig_Skill.kModel + "_z_SkeletonData");
        this.m_kSkill_Z.Initialize(true);

        string iconAssetName = this.m_kConfig_Skill.kSmallModel+$"_Level{iLevel}";
        var iconSprite = UIManager.Instance.GetImageSprite(iconAssetName, "DynUI_Utility");
        m_kRcScript.Get("Image_SmallIcon").GetComponent<Image>().sprite = iconSprite;
    }

    public void PlayAnim_Hint() {
        m_kAnimator.enabled = true;
        // Playing from normalized time 0 restarts the state even if it is already running.
        m_kAnimator.Play("UIAnim_UIAuraFiald_Shop_SkillCard_1", 0, 0f);
    }

    public void PlayAnim_Hint2() {
        m_kAnimator.enabled = true;
        m_kAnimator.Play("UIAnim_UIAuraFiald_Shop_SkillCard_2", 0, 0f);
    }

    /// <summary>
    /// Timeline: the flash effect spawns at once; at 0.5 s m_iStage climbs to iStage with an effect
    /// on each newly reached empty-star child (index m_iStage - 1); at 1.0 s the filled stars are
    /// set and kAnimComplete runs. Example: going from stage 1 to 3 plays effects on children 1 and
    /// 2. If iStage is not above m_iStage, no star effects play, but the stars are still set to
    /// iStage.
    /// </summary>
    public void PlayAnim_StageUp(int iStage, Action kAnimComplete) {
        Sequence mySequence = DOTween.Sequence();
        EffectManager.Instance.SpawnChildEffect("Fx_ui_Shengjieshanguang", m_kUIObject.transform, 2f);
        mySequence.AppendInterval(0.5f);
        mySequence.AppendCallback(() => {
            Transform parent1 = m_kRcScript.Get("Panel_StarEmpty").transform;
            while (m_iStage < iStage) {
                m_iStage++;
                GameObject child = parent1.GetChild(m_iStage - 1).gameObject;
                EffectManager.Instance.SpawnChildEffect("Fx_ui_Kapaishengxing", child.transform, 2f);
            }
        });
        mySequence.AppendInterval(0.5f);
        mySequence.AppendCallback(() => {
            Transform parent2 = m_kRcScript.Get("Panel_Star").transform;
            for (int i = 0; i < parent2.childCount; i++) {
                parent2.GetChild(i).gameObject.SetActive(i < iStage);
            }
            kAnimComplete?.Invoke();
        });
    }

    public void onClickButton_BK() {
        // Passes the stored index to the bound handler, which sends the buy request for that
        // position.
        m_kOpenSkillDetail?.Invoke(m_ikGoIndex);
    }

    public override void Update(float dt) { }

    /// <summary>
    /// A second End logs and returns; listener removal always runs, while effect, button and icon
    /// cleanup, the spine updates and base.End depend on m_bCreator and then m_bBaseEnd.
    /// </summary>
    public override void End() {
        if (m_bDestroy) {
            LoggerLib.Error("m_bDestroy error");
            return;
        }

        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.RemoveListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
        Common.EventLib.RemoveListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);
        Common.EventLib.RemoveListener<long, int>(FightEvent.SwitchWuXing, onEventCallbackSwitchWuXing);
        EventLib.RemoveListener<long, int, int, int, bool>(FightEvent.EnhanceExp, onEventCallback_EnhanceExp);
        EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);

        if (!m_bCreator) { return; }
        ClearFx_KaiPai();
        m_kButton_BK?.onClick.RemoveListener(onClickButton_BK);
        m_kButton_Info?.onClick.RemoveListener(onClickButtonDetail);
        foreach (var item in m_kSmallIconList)
        {
            ObjectPool.Instance.Recycle(item);
        }

        m_kSmallIconList.Clear();

        if (m_bBaseEnd) {
            // Advances both skeletons' animation state by 100 before the base teardown.
            m_kBook_Z.Update(100);
            m_kSkill_Z.Update(100);
            base.End();
        }
       
    }

    /// <summary>
    /// Calls base.End directly, skipping this class's listener removal, icon recycling and effect
    /// cleanup.
    /// </summary>
    internal void EndAndDestroy() {
        base.End();
    }

    /// <summary>
    /// The request is sent only after FightManager's CheckPaySkillItem accepts the position; when
    /// it is refused, nothing is sent.
    /// </summary>
    public void onClickButtonDoShop(int iPos = 0) {
        bool bRet = FightManager.Instance.CheckPaySkillItem(iPos);
        if (!bRet) { return; }

        AutoGen.Client2GameServer_ReqPaySkillItem_Sender kMsg = new AutoGen.Client2GameServer_ReqPaySkillItem_Sender();
        kMsg.m_kMessage.TargetPos = iPos;
        kMsg.Send(NetHelper.GetGameServerSession());

    }

    public void PlayAnimSpawn()
    {
        // Born plays once on track 0; idle is queued with delay 0 to loop after it, and the Update
        // calls apply the new state at once.
        m_kBook_Z.AnimationState.SetAnimation(0, "born_anim", false);
        m_kSkill_Z.AnimationState.SetAnimation(0, "born_anim", false);
        m_kBook_Z.AnimationState.AddAnimation(0, "idle_anim", true, 0);
        m_kSkill_Z.AnimationState.AddAnimation(0, "idle_anim", true, 0);
        m_kBook_Z.Update();
        m_kSkill_Z.Update();
    }
    public void PlayAnimIdle() {
        // Replaces whatever is on track 0 with looping idle, with no born animation first.
        m_kBook_Z.AnimationState.SetAnimation(0, "idle_anim", true);
        m_kSkill_Z.AnimationState.SetAnimation(0, "idle_anim", true);
        m_kBook_Z.Update();
        m_kSkill_Z.Update();
     
    }
}
