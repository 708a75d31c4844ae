/*
 * Drives the screen where skill cards are arranged on a 21-node grid: nodes 0–8 hold the selected
 * team member's lineup and nodes 9–20 hold a shared bench, and each node's anchored position is
 * reused as the snap point for its card. Start wires buttons and event listeners and loads the
 * character list, used-skill counts and currency from JiangHuHelper. It then resets the shop
 * filters, fills the shop and builds the team list, which selects team 0 and spawns its cards.
 * Buying, dragging, composing and selling all edit m_kJiangHuCharItemList through JiangHuHelper
 * and keep m_kJiangHuAuraFieldDic (node index to card UI) in step, recounting the lineup's sect
 * and way bonuses as cards enter or leave. End removes the listeners Start added and ends the
 * card, team and shop UIs; the return button sends the list to the game server before ending.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Protocol;
using AutoGen;
using System.Collections.Generic;
using System;
using System.Linq;
using Common;
using Google.Protobuf.Collections;

public class UIJiangHuAuraField : UIBase
{
    public GameObject m_kButton_Garbage;
    GameObject m_kButtonPlayerPic;
    public Button m_kButton_PanelShop;
    UnityEngine.UI.Button m_kPanel_Shop;
    /// <summary>
    /// Bounds the snap-position list and the DisPlayAuraCard loop, while Start collects node images
    /// with its own literal 21, so the two have to stay equal or indexing m_kAuraNodeList goes out
    /// of range.
    /// </summary>
    readonly int              MAX_GRID_COUNT = 21;   //9武侠卡+6战力卡+6背包卡

    GameObject m_kImage_Destory;
    GameObject m_kLineUpLineEffect;//一键阵容特效
    /// <summary>
    /// Local position of the lineup node the guide line points at; the line's child is offset by
    /// this minus the source node position.
    /// </summary>
    Vector3     m_kLineUpLineEffect_TargetPos;
    /// <summary>
    /// Bench node the guide line starts from; RefreshLineUpGuideEffectPos ignores calls for any
    /// other index.
    /// </summary>
    int         m_kLineUpLineEffect_SourceIndex;
    public GameObject  m_Panel_SafeArea;
    Image[]     m_kBaGuaImages;
    /// <summary>
    /// Anchored positions of the 21 node images, by node index; cards snap to these and every drag
    /// distance check measures against them.
    /// </summary>
    List<Vector2> m_kPawnItemDefaultPosList;
    /// <summary>
    /// Node index to fate line effect, filled on the first drag frame and emptied on drop, so the
    /// set of lines stays fixed for one drag.
    /// </summary>
    Dictionary<int, GameObject> m_kLineEffect_Fate = new Dictionary<int, GameObject>();
    /// <summary>
    /// Card chosen by a tap; compose, the sell button and the compose/sell buttons' visibility all
    /// act on it, and it is cleared after either action.
    /// </summary>
    UIJiangHuAuraField_AuraItem selectedUISub;
    /// <summary>
    /// Set once a drag passes 5 units from its node so the drag-start effects run once per drag;
    /// cleared on drop.
    /// </summary>
    bool                 bMoving;
    /// <summary>
    /// Sprite the hovered node had before it was highlighted, restored on the next drag frame
    /// together with preMovingIndex.
    /// </summary>
    private Sprite         preColor;
    private Image          m_kImage_PlayerPic;
    /// <summary>
    /// World position of the selected card, used as the spawn point of the sell effect when selling
    /// through the button.
    /// </summary>
    public Vector2       m_kSelledSkillPos;
    GameObject           m_kContent_Shop;
    VirtualList          m_kVirtualList;
    List<GameObject>     m_kPanelAuraKongFu = new List<GameObject>();
    public UIJiangHuAuraField_Team m_kCurrentSelectHeroUI;
    /// <summary>
    /// Keyed by node index 0–20; a card's m_iPosIndex matches its key, and cards consumed by
    /// compose are removed at once while they animate away.
    /// </summary>
    public Dictionary<int, UIJiangHuAuraField_AuraItem> m_kJiangHuAuraFieldDic = new Dictionary<int, UIJiangHuAuraField_AuraItem>();
    List<Image>          m_kAuraNodeList       = new List<Image>();
    /// <summary>
    /// -1 when no node is highlighted; otherwise the node whose sprite must be put back on the next
    /// drag frame.
    /// </summary>
    int                  preMovingIndex        = -1;
    List<ST_ROLE_SKILL_ITEM> m_kShopSkillInfoList = new List<ST_ROLE_SKILL_ITEM>();
    /// <summary>
    /// Shop item UIs cached by skill item so OnActiveItem builds each one once; DisplayShopItem
    /// ends and clears them on every refilter.
    /// </summary>
    Dictionary<ST_ROLE_SKILL_ITEM, UIJiangHuAuraField_ShopItem> m_kShopSkillUiList = new Dictionary<ST_ROLE_SKILL_ITEM, UIJiangHuAuraField_ShopItem>();
    List<GameObject>     m_kButtonQuilityList  = new List<GameObject>();
    public List<UISubBuffStats> m_kUiSubBuffStatsList = new List<UISubBuffStats>();
    /// <summary>
    /// Config ID to the skill item offered by the shop; rebuilt in DisplayShopItem and looked up
    /// when a purchase event arrives.
    /// </summary>
    Dictionary<int, ST_ROLE_SKILL_ITEM> m_kMaxPropSkillItemDict = new Dictionary<int, ST_ROLE_SKILL_ITEM>();
    GameObject           m_kButton_Compose;        //合成按钮
    GameObject           m_kButton_Return;         //一键阵容按钮
    UIJiangHuAuraField_Hero m_kUIJiangHuAuraField_Hero;
    List<UIJiangHuAuraField_Team> m_kUIJiangHuAuraField_HeroList = new List<UIJiangHuAuraField_Team>();

    Dropdown             m_kDropdownSect;
    /// <summary>
    /// Dropdown index for sect; 0 means no sect filter.
    /// </summary>
    int                  m_iSelectedSect;
    /// <summary>
    /// Dropdown index for way; 0 means no way filter.
    /// </summary>
    int                  m_iSelectedType;
    Dropdown             m_kDropdownSkillType;
    /// <summary>
    /// Quality button index 0–5; 0 shows all, otherwise it is compared with iQuality minus 10.
    /// </summary>
    int                  m_iSelectedQuality;
    GameObject           m_kButtonReset;
    /// <summary>
    /// Character items shared with JiangHuHelper; the selected member's lineup and the bench both
    /// come from this list and every change is written back into it.
    /// </summary>
    RepeatedField<ST_JIANGHU_CHAR_ITEM> m_kJiangHuCharItemList;
    /// <summary>
    /// Config ID to copies in use, capped at 9; a sold card counts as COMPOSE_COUNT to the power of
    /// its star level minus one.
    /// </summary>
    Dictionary<int, int> m_kSkillUsedDict;

    /// <summary>
    /// Currency count, static so it survives this screen being ended; purchases lower it and sales
    /// raise it before the text catches up.
    /// </summary>
    public static int    _remainGouyu = 0;
    int                  _usesShowSkill = 0;
    UnityEngine.UI.Text  m_kText_GouYu;
    UnityEngine.UI.Button m_kButton_Help;
    GameObject m_kImage_Destory_Left;
    bool m_bDestoryIsLeft = false;
    Button m_kButton_CurrentWuXing;
    GameObject m_kPanel_SelectWuXing;
    bool m_bSelectWuXing;
    /// <summary>
    /// Reads the selected team member's data, so it throws until a member is selected.
    /// </summary>
    public int WuXing => m_kCurrentSelectHeroUI.m_kJiangHuSkillPB.WuXing;
    GameObject m_kFxui_renwutishi;
    Text m_kText_WuCurrentCount;
    Text m_kText_WuMaxCount;
    /// <summary>
    /// Non-null while a sell animation runs; DisplayShopItem then leaves the currency text alone
    /// because the sequence writes it at its end.
    /// </summary>
    DG.Tweening.Sequence m_kSequence;
    Button m_kButton_HandBook;
    Button m_kButton_FightHelp;
    Button m_kButton_Exp;

    //加载主界面UI
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_kaiqiliu";
        m_kCloseAudioName = "Yinxiao_guanqiliu";
        base.Start(p);
        m_Panel_SafeArea = m_kRcScript.Get("Panel_SafeArea");

        // Index 0 of these images is treated apart from the rest by SetBaGuaImageAlpha; starting
        // at 0.03 gives the dim idle look.
        m_kBaGuaImages = m_kRcScript.Get("Image_Hero").GetComponentsInChildren<Image>();
        SetBaGuaImageAlpha(0.03f);

        ReferenceCollector collector = m_kRcScript.Get("LightNode_Center").GetComponent<ReferenceCollector>();
        // Image_L1..Image_L21 become node indices 0..20, each set to state 1, whose sprite family
        // depends on whether the index is below 9.
        for (int i = 1; i <= 21; i++)
        {
            Image image = collector.Get("Image_L" + i).GetComponent<Image>();
            m_kAuraNodeList.Add(image);
            SetNodeState(image, 1, i - 1);
        }

        m_kImage_PlayerPic     = m_kRcScript.Get("Image_PlayerPic").GetComponent<Image>();

        // Snap positions are copied from the node images collected above, so this loop must run
        // after them.
        m_kPawnItemDefaultPosList = new List<Vector2>();
        for(int i = 1; i <= MAX_GRID_COUNT; i++)
        {
            Vector2 tempPos = m_kAuraNodeList[i-1].GetComponent<RectTransform>().anchoredPosition;
            m_kPawnItemDefaultPosList.Add(tempPos);
        }

        // PaySkill is broadcast by onClickShopItem and SelectSkill by a tap in
        // onEventCallback_DragCardUp, both in this class; the drag events come from the cards'
        // drag components.
        EventLib.AddListener<int>(UIJiangHuAuraField_Event.PaySkill, onEventCallback_PaySkill);
        EventLib.AddListener<UIJiangHuAuraField_AuraItem>(UIJiangHuAuraField_Event.SelectSkill, onEventCallback_SelectCard);
        EventLib.AddListener<ST_JIANGHU_CHAR_ITEM, bool>(UIJiangHuAuraField_Event.HeroDirty, onEventCallBack_HeroDirty);
        EventLib.AddListener(JiangHuHelper_Event.NotifyJiangHuHeroHPDirty, onEventCallBack_NotifyJiangHuHeroHPDirty);
        EventLib.AddListener<object>(DragComponentEvent.DragUp, onEventCallback_DragCardUp);
        EventLib.AddListener<object>(DragComponentEvent.Draging, onEventCallback_DragingCard);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Up, onEventCallback_TouchInput_Up);

        //加载武侠卡牌List
        m_kPanelAuraKongFu.Add(m_kRcScript.Get("Panel_Aura_KongFu1"));
        m_kPanelAuraKongFu.Add(m_kRcScript.Get("Panel_Aura_KongFu2"));
        m_kPanelAuraKongFu.Add(m_kRcScript.Get("Panel_Aura_KongFu3"));
        m_kPanelAuraKongFu.Add(m_kRcScript.Get("Panel_Aura_KongFu4"));

        m_kButton_Garbage = m_kRcScript.Get("Button_Garbage");
        m_kButton_Garbage.GetComponent<Button>().onClick.AddListener(onClickButtonSellCard);
        m_kButton_Compose       = m_kRcScript.Get("Button_Compose");
        m_kButton_Compose.GetComponent<Button>().onClick.AddListener(onClickButtonButton_Compose);

        m_kButton_HandBook = m_kRcScript.Get("Button_HandBook").GetComponent<Button>();
        m_kButton_HandBook.onClick.AddListener(onClickButton_HandBook);
        m_kButton_FightHelp = m_kRcScript.Get("Button_FightHelp").GetComponent<Button>();
        m_kButton_FightHelp.onClick.AddListener(onClickButton_FightHelp);

        m_kButton_Exp = m_kRcScript.Get("Button_Exp").GetComponent<Button>();
        m_kButton_Exp.onClick.AddListener(onClickButton_Exp);

        m_kButton_PanelShop = m_kRcScript.Get("Button_PanelShop").GetComponent<Button>();
        // Open and close buttons share one handler with a flag; the shop panel starts hidden.
        m_kButton_PanelShop.onClick.AddListener(() => onClickButton_PanelShop(true));
        m_kPanel_Shop = m_kRcScript.Get("Button_CloseShop").GetComponent<Button>();
        m_kPanel_Shop.onClick.AddListener(() => onClickButton_PanelShop(false));
        m_kRcScript.Get("Panel_Shop").SetActive(false);

        m_kButton_Help = m_kRcScript.Get("Button_Help").GetComponent<Button>();
        m_kButton_Help.onClick.AddListener(onClickButton_Help);

        //一键阵容
        m_kButton_Return        = m_kRcScript.Get("Button_Return");
        m_kButton_Return.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);
        //不可点击更换出战侠客
        m_kButtonPlayerPic      = m_kRcScript.Get("Button_PlayerPic");
        m_kButtonPlayerPic.GetComponent<Button>().onClick.AddListener(onClickButtonChangeHero);
        
        // Both sell zones stay hidden until a drag leaves its node.
        m_kImage_Destory_Left    = m_kRcScript.Get("Image_Destory_Left");
        m_kImage_Destory_Left.SetActive(false);
        //出售区域
        m_kImage_Destory        = m_kRcScript.Get("Image_Destory");
        m_kImage_Destory.SetActive(false);
        //武学详细属性界面
        m_kUIJiangHuAuraField_Hero = new UIJiangHuAuraField_Hero();
        m_kUIJiangHuAuraField_Hero.Creator(m_kRcScript.Get("UIJiangHuAuraField_Hero"));
        m_kUIJiangHuAuraField_Hero.Start();

        m_kFxui_renwutishi = m_kRcScript.Get("Fx_ui_renwuguoshaotishi");
        m_kText_WuCurrentCount = m_kRcScript.Get("Text_WuCurrentCount").GetComponent<Text>();
        m_kText_WuMaxCount = m_kRcScript.Get("Text_WuMaxCount").GetComponent<Text>();

        // Backdrop hidden and skill line shown for the idle state; a drag swaps the two and the
        // drop swaps them back.
        m_kRcScript.Get("Panel_SwitchBk").SetActive(false);
        m_kRcScript.Get("Image_SkillLine").SetActive(true);

        //加载武学商店
        m_kContent_Shop = m_kRcScript.Get("Content_Shop");
        // The virtual list calls OnActiveItem for each visible row, indexing m_kShopSkillInfoList.
        m_kVirtualList  = m_kContent_Shop.GetComponent<VirtualList>();
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);

        //武学五行
        m_kButton_CurrentWuXing = m_kRcScript.Get("Button_CurrentWuXing").GetComponent<Button>();
        m_kButton_CurrentWuXing.onClick.AddListener(onClickButton_CurrentWuXing);
        m_kRcScript.Get("Button_WuXingJin").GetComponent<Button>().onClick.AddListener(() => onClickButton_SelectWuXing(WuXingType.JIN));
        m_kRcScript.Get("Button_WuXingMu").GetComponent<Button>().onClick.AddListener(() => onClickButton_SelectWuXing(WuXingType.MU));
        m_kRcScript.Get("Button_WuXingTu").GetComponent<Button>().onClick.AddListener(() => onClickButton_SelectWuXing(WuXingType.TU));
        m_kRcScript.Get("Button_WuXingShui").GetComponent<Button>().onClick.AddListener(() => onClickButton_SelectWuXing(WuXingType.SHUI));
        m_kRcScript.Get("Button_WuXingHuo").GetComponent<Button>().onClick.AddListener(() => onClickButton_SelectWuXing(WuXingType.HUO));
        m_kPanel_SelectWuXing = m_kRcScript.Get("Panel_SelectWuXing");
        // Set to true so the toggle below lands on false: the panel starts closed, and because it
        // is closing, the WuXing property, which needs a selected member, is not read yet.
        m_bSelectWuXing = true;
        OpenOrCloseWuxingPanel();

        //宗门List
        m_kDropdownSect     = m_kRcScript.Get("Dropdown_Sect").GetComponent<Dropdown>();
        // The prefab's first option keeps its place as the "all" entry; config entries are
        // appended only when it is the lone option, and their dropdown index is later compared
        // directly with iSect.
        Sprite optionSprite = m_kDropdownSect.options[0].image;
        if (m_kDropdownSect.options.Count == 1)
        {
            foreach (KeyValuePair<int, Config_Sects_Object> kv in Config_Sects.Instance.m_kAllObject)
            {
                Dropdown.OptionData kSectOption = new Dropdown.OptionData();
                kSectOption.image               = optionSprite;
                kSectOption.text                = kv.Value.kName;

                m_kDropdownSect.options.Add(kSectOption);
            }
        }
        m_kDropdownSect.onValueChanged.AddListener(v => OnSelectSect(v));

        //流派List
        m_kDropdownSkillType    = m_kRcScript.Get("Dropdown_SkillType").GetComponent<Dropdown>();
        optionSprite            = m_kDropdownSkillType.options[0].image;
        if (m_kDropdownSkillType.options.Count == 1)
        {
            foreach (KeyValuePair<int, Config_Ways_Object> kv in Config_Ways.Instance.m_kAllObject)
            {
                Dropdown.OptionData kSectOption = new Dropdown.OptionData();
                kSectOption.image = optionSprite;
                kSectOption.text = kv.Value.kName;

                m_kDropdownSkillType.options.Add(kSectOption);
            }
        }
        m_kDropdownSkillType.onValueChanged.AddListener(v => OnSelectSkillType(v));

        m_kButtonReset     = m_kRcScript.Get("Button_Reset");
        m_kButtonReset.GetComponent<Button>().onClick.AddListener(onClickButtonReset);

        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelectAll"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect1"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect2"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect3"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect4"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect5"));
        for (int i = 0; i < m_kButtonQuilityList.Count; i++)
        {
            // Copy of the loop counter so each lambda keeps its own button index instead of the
            // shared loop variable.
            int         index           = i;
            m_kButtonQuilityList[i].GetComponent<Button>().onClick.AddListener(() => onClickButtonSelectQuility(index));
        }
        
        (RepeatedField<Protocol.ST_JIANGHU_CHAR_ITEM>, Dictionary<int, int>, int) jiangHuTuple = JiangHuHelper.SafeGetChatData(UserManager.Instance.m_kUserAsset);
        m_kJiangHuCharItemList= jiangHuTuple.Item1;
        m_kSkillUsedDict      = jiangHuTuple.Item2;
        _remainGouyu          = jiangHuTuple.Item3;
        m_kText_GouYu         = m_kRcScript.Get("Text_GouYu").GetComponent<Text>();

        // m_kText_GouYu is assigned above because the shop fill writes it; DisPlayTeamList selects
        // team 0, which the count display below needs to do anything.
        onClickButtonReset();
        onClickButtonSelectQuility(0);
        DisPlayTeamList();
        DispSelectSkillPanel(false);
        DisplayAuraLevel();

        DisplaySkillUpNumber();
    }

    private void onClickButton_Exp()
    {
        LogTipsManager.Instance.AddTipsContent("经脉经验：通过首次挑战和一般挑战获得!");
    }

    private void onClickButton_FightHelp()
    {
        UIManager.Instance.CreateUI<UIHelpHandbook>(UI_LAYOUT.Normal, UIHelpHandbook.s_UIType_JiangHu);
    }

    private void onClickButton_HandBook()
    {
        UIManager.Instance.CreateUI<UIHandBook>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// Shows lineup card count against the maximum; with a maximum of 6, a count of 4 gives a green
    /// "4", "/6" and the hint effect, while 6 hides the effect and uses the muted colour. Returns
    /// early before a member is selected.
    /// </summary>
    public void DisplaySkillUpNumber()
    {
        int MaxAuraLine = JiangHuHelper.GetJiangHuAuraMaxLineCount(UserManager.Instance.m_kUserAsset);
        if (m_kCurrentSelectHeroUI == null)
        {
            return;
        }
        int currentAuraLineCount = m_kCurrentSelectHeroUI.m_kJiangHuSkillPB.SkillItemMap.Count;
        bool full = currentAuraLineCount == MaxAuraLine;
        m_kText_WuCurrentCount.text = currentAuraLineCount.ToString();
        m_kText_WuCurrentCount.color =  full? UILib.HexToColor("A89974") : Color.green;
        m_kText_WuMaxCount.text = "/" + MaxAuraLine.ToString();
        m_kFxui_renwutishi.SetActive(!full);
    }

    private void onClickButton_CurrentWuXing()
    {
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick");
        OpenOrCloseWuxingPanel();
    }

    /// <summary>
    /// Each call flips the panel; when opening, the button for the current element is greyed so the
    /// active choice is marked.
    /// </summary>
    void OpenOrCloseWuxingPanel()
    {
        m_bSelectWuXing = !m_bSelectWuXing;
        m_kPanel_SelectWuXing.SetActive(m_bSelectWuXing);
        m_kRcScript.Get("Image_WuxingBg").SetActive(m_bSelectWuXing);
        if (m_bSelectWuXing)
        {
            m_kRcScript.Get("Button_WuXingJin").GetComponent<CustomUIGrey>().isGray = WuXing == (int)WuXingType.JIN;
            m_kRcScript.Get("Button_WuXingMu").GetComponent<CustomUIGrey>().isGray = WuXing == (int)WuXingType.MU;
            m_kRcScript.Get("Button_WuXingTu").GetComponent<CustomUIGrey>().isGray = WuXing == (int)WuXingType.TU;
            m_kRcScript.Get("Button_WuXingShui").GetComponent<CustomUIGrey>().isGray = WuXing == (int)WuXingType.SHUI;
            m_kRcScript.Get("Button_WuXingHuo").GetComponent<CustomUIGrey>().isGray = WuXing == (int)WuXingType.HUO;
        }
    }

    /// <summary>
    /// The panel closes first, then the choice is applied to the selected member and broadcast.
    /// </summary>
    private void onClickButton_SelectWuXing(WuXingType kWuXingType)
    {
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick");
        OpenOrCloseWuxingPanel();
        SwitchCurrentWuXing(kWuXingType);
    }

    #region Base Func

    /// <summary>
    /// 设置气场背景状态
    /// </summary>
    /// <param name="image"></param>
    /// <param name="state">0：不可能激活，1：常规状态，2：拖动选中，3：可能激活</param>
    void SetNodeState(Image image, int state, int gridPos)
    {
        // Nodes below 9 use the battle sprite family, the rest the ready family; GetNodeState
        // recovers the state by matching these same sprite names, and a state outside 0–3 leaves
        // the sprite unchanged.
        string root = gridPos < 9 ? "pic_qichang_battle_" : "pic_qichang_ready_";
        switch (state)
        {
            case 0:
                image.sprite = UIManager.Instance.GetImageSprite(root + "disable", "DynUI_Utility");
                break;
            case 1:
                image.sprite = UIManager.Instance.GetImageSprite(root + "base", "DynUI_Utility");
                break;
            case 2:
                image.sprite = UIManager.Instance.GetImageSprite(root + "enable", "DynUI_Utility");
                break;
            case 3:
                image.sprite = UIManager.Instance.GetImageSprite(root + "maybe", "DynUI_Utility");
                break;
        }
    }

    void SetBaGuaImageAlpha(float fAlpha = 0.16f)
    {
        // Index 0 gets 0.5 when the alpha is at most 0.15 and 1 otherwise; e.g. 0.03 gives 0.5
        // then 0.03 for the rest, 0.16 gives 1 then 0.16.
        m_kBaGuaImages[0].color = new Color(1, 1, 1, fAlpha <= 0.15f? 0.5f : 1f);
        for (int i = 1; i < m_kBaGuaImages.Length; i++)
        {
            m_kBaGuaImages[i].color = new Color(1, 1, 1, fAlpha);
        }
    }
    
    #endregion

    private void onClickButton_Help()
    {
        UIManager.Instance.CreateUI<UICommon_ExplainWindow>(UI_LAYOUT.Normal, Common_ExplainBoxType.JIANGHU_AURA_FIELD);
    }

    /// <summary>
    /// Shows aura experience against the level's cap; AuraExp 30 with iMaxExp 120 gives "30/120"
    /// and a 0.25 fill. A missing level config logs and leaves the old values.
    /// </summary>
    private void DisplayAuraLevel()
    {
        var RoleJiangHuInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo;
        var Config = Config_FightCharLevelUp.Instance.Get(RoleJiangHuInfo.AuraLevel);
        if (null == Config)
        {
            LoggerLib.Error($"配置缺失 Config_FightCharLevelUp {RoleJiangHuInfo.AuraLevel}");
            return;
        }
        m_kRcScript.Get("Text_Exp").GetComponent<Text>().text = $"{RoleJiangHuInfo.AuraExp}/{Config.iMaxExp}";
        m_kRcScript.Get("Image_Level_cycle").GetComponent<Image>().fillAmount = ((float)RoleJiangHuInfo.AuraExp / (float)Config.iMaxExp);
        m_kRcScript.Get("Text_Level").GetComponent<Text>().text = $"{RoleJiangHuInfo.AuraLevel}级";
    }

    private void onEventCallBack_HeroDirty(ST_JIANGHU_CHAR_ITEM kJiangHuSkillPB, bool isChange)
    {
        // A member without an element is defaulted to JIN and the default is written back into its
        // data.
        if (kJiangHuSkillPB.WuXing == 0)
        {
            kJiangHuSkillPB.WuXing = (int)WuXingType.JIN;
        }
        SwitchCurrentWuXing((WuXingType)kJiangHuSkillPB.WuXing);
        RefershCharBody(kJiangHuSkillPB.CharSkinID);
    }

    private void onEventCallBack_NotifyJiangHuHeroHPDirty()
    {
        // Entries with ConfigID 0 are skipped; the rest get their HP recomputed from the user
        // asset.
        foreach (var config in m_kJiangHuCharItemList)
        {
            if (config.ConfigID == 0)
            {
                continue;
            }

            config.JiangHuHp = JiangHuHelper.GetJiangHuHeroHP(UserManager.Instance.m_kUserAsset, config.ConfigID);
        }
    }

    /// <summary>
    /// With no skin config the placeholder image shows and the portrait hides; otherwise the
    /// portrait sprite is loaded from the skin's body icon.
    /// </summary>
    private void RefershCharBody(int iCharSkinID)
    {
        Config_PlayerCharacterSkin_Object configCharacter = Config_PlayerCharacterSkin.Instance.Get(iCharSkinID);
        
        m_kRcScript.Get("Image_NoPlayerPic").SetActive(null == configCharacter);
        m_kImage_PlayerPic.gameObject.SetActive(null != configCharacter);
        if (configCharacter != null)
        {
            //立绘/Icon
            Sprite bodyIcon = UIManager.Instance.GetImageSprite(configCharacter.kBodyIcon, "DynUI_PlayerPic");
            m_kImage_PlayerPic.sprite = bodyIcon;
        }
    }

    /// <summary>
    /// Setting Dropdown.value fires onValueChanged when the value changes, so this reaches
    /// OnSelectSect/OnSelectSkillType and refills the shop.
    /// </summary>
    void onClickButtonReset()
    {
        m_iSelectedSect  = 0;
        m_iSelectedType  = 0;
        m_kDropdownSect.GetComponent<Dropdown>().value = 0;
        m_kDropdownSkillType.GetComponent<Dropdown>().value = 0;
    }

    /// <summary>
    /// Shows the highlight child only on the chosen button of the six, then refills the shop with
    /// the new quality filter.
    /// </summary>
    void onClickButtonSelectQuility(int quality)
    {
        m_iSelectedQuality = quality; 
        for (int i = 0; i < 6; i++)
        {
            m_kButtonQuilityList[i].transform.GetChild(0).gameObject.SetActive(i == m_iSelectedQuality);
        }
        DisplayShopItem(false);
    }

    /// <summary>
    /// Writing the same index back into the dropdown does not fire onValueChanged again, so this
    /// handler does not recurse.
    /// </summary>
    public void OnSelectSect(int i)
    {
        m_iSelectedSect = i;
        m_kDropdownSect.GetComponent<Dropdown>().value = m_iSelectedSect;
        DisplayShopItem(false);
    }

    public void OnSelectSkillType(int i)
    {
        m_iSelectedType = i;
        m_kDropdownSkillType.GetComponent<Dropdown>().value = m_iSelectedType;
        DisplayShopItem(false);
    }

    /// <summary>
    /// Fills the hero detail panel with the selected member and the shared character list.
    /// </summary>
    void onClickButtonChangeHero()
    {
        m_kUIJiangHuAuraField_Hero.Init(m_kCurrentSelectHeroUI, m_kJiangHuCharItemList);
    }

    //技能合成
    void onClickButtonButton_Compose()
    {
        // The compose and sell buttons are hidden even when nothing is selected. SkillCompose
        // returns the node indices it consumed, or null when composition fails; on success the
        // selected card gains a star and each consumed card animates toward it and leaves the
        // dictionary.
        DispSelectSkillPanel(false);
        if (selectedUISub == null)
        {
            return;
        }
        List<int> composeList     = JiangHuHelper.SkillCompose(m_kCurrentSelectHeroUI.m_iIndex, selectedUISub.m_kJiangHuSkillItem, m_kJiangHuCharItemList);
        if (composeList != null)
        {
            CheckDisplayLineUpGuideEffect();
            selectedUISub.IncreaseCardStarLevel();

            foreach (int index in composeList)
            {
                m_kJiangHuAuraFieldDic[index].PlayAnimComposeMove(selectedUISub.GetPostion());
                m_kJiangHuAuraFieldDic.Remove(index);
            }
        }
        selectedUISub.Select(false);
        selectedUISub = null;
        DisplaySkillUpNumber();
    }
    /// <summary>
    /// Different open and close sounds, then the panel follows the flag.
    /// </summary>
    private void onClickButton_PanelShop(bool bEnable)
    {
        AudioManager.Instance.PlayAudioEffect(bEnable? "Yinxiao_ui03":"Yinxiao_ui03_1");
        m_kRcScript.Get("Panel_Shop").SetActive(bEnable);
    }
    //player drag one skill item
    private void onEventCallback_DragingCard(object obj)
    {
        // Runs every drag frame. Fate lines are repositioned each frame, the node hovered last
        // frame is restored, and once the card is more than 5 units from its node the drag-start
        // setup runs a single time guarded by bMoving.
        var eventCard   = obj as UIJiangHuAuraField_AuraItem;

        DisplayLineGuideEffect_Fate(eventCard, true);
        if (m_bDestory)
        {
            return;
        }

        if (preMovingIndex >= 0)
        {
            m_kAuraNodeList[preMovingIndex].GetComponent<Image>().sprite = preColor;
            preMovingIndex = -1;
        }

        Vector2 eventCardPos = eventCard.GetLocalPosition();
        if (!bMoving && Vector2.Distance(eventCardPos, m_kPawnItemDefaultPosList[eventCard.m_iPosIndex]) > 5f)
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong2");

            DisplayLineUpGuideEffect(0,0,false);
            DisplayDestory(true, eventCard.SellPrice());        //弹出出售框
            SetBaGuaImageAlpha(0.16f);
            eventCard.PlayAnimMove();//dragging Animation;

            bMoving     = true;
            int MaxAuraLine = JiangHuHelper.GetJiangHuAuraMaxLineCount(UserManager.Instance.m_kUserAsset);
            int currentLineUpCount = m_kCurrentSelectHeroUI.m_kJiangHuSkillPB.SkillItemMap.Count;
            // Lineup cards may move anywhere; a bench card with a full lineup gets the empty
            // lineup nodes marked as disabled.
            if (eventCard.m_iPosIndex < 9 || currentLineUpCount < MaxAuraLine)
                DisGuidePlacePos(false);
            else
                DisGuidePlacePos(true);
            m_kRcScript.Get("Panel_SwitchBk").SetActive(true);
            m_kRcScript.Get("Image_SkillLine").SetActive(false);

            // The "OnMove" touch-up reaches onEventCallback_TouchInput_Up in this class, which
            // hides the select panel and drops the current selection at drag start.
            EventLib.Broadcast(UIManager_Event.TouchInput_Up, new List<string>() { "OnMove" });
        }


        // The nearest node within 110 units is highlighted unless it is disabled; its old sprite
        // is saved so the next frame can restore it.
        int canPlacePos = GetCanPlacePos(eventCardPos);
        if (canPlacePos != -1)
        {
            Image image = m_kAuraNodeList[canPlacePos];
            if (GetNodeState(image,canPlacePos) == 0)
            {
                return;
            }
            preColor = image.sprite;
            SetNodeState(image, 2, canPlacePos);
            preMovingIndex = canPlacePos;
        }
    }
    /// <summary>
    /// Recovers the state SetNodeState wrote by matching sprite names; any other sprite logs an
    /// error and returns -1.
    /// </summary>
    int GetNodeState(Image image, int gridPos)
    {
        string root = gridPos < 9 ? "pic_qichang_battle_" : "pic_qichang_ready_";
        if (image.sprite.name.Contains(root+ "disable"))
        {
            return 0;
        }
        else if (image.sprite.name.Contains(root + "base"))
        {
            return 1;
        }
        else if (image.sprite.name.Contains(root + "enable"))
        {
            return 2;
        }
        else if (image.sprite.name.Contains(root + "maybe"))
        {
            return 3;
        }
        LoggerLib.Error("GetNodeState LogicError");
        return -1;
    }
    //加羊皮层上的武学图片改变状态
    public void SelectAllSubAura(bool enable, bool bSect, int configId)
    {
        // Only cards at indices 0 through 9 are touched; each is selected or deselected when its
        // skill's sect (bSect) or way matches configId.
        foreach (KeyValuePair<int, UIJiangHuAuraField_AuraItem> kv in m_kJiangHuAuraFieldDic)
        {
            if (kv.Value.m_iPosIndex <= 9)
            {
                Config_Skill_Object configSkill = Config_Skill.Instance.Get(kv.Value.m_iConfigID);
                if (bSect && configSkill.iSect == configId)
                {
                    kv.Value.Select(enable);
                }

                if (!bSect && configSkill.iWay == configId)
                {
                    kv.Value.Select(enable);
                }
            }
        }
    }

    /// <summary>
    /// Clears fate lines and drag visuals, then decides: within 5 units of its node counts as a tap
    /// that selects the card; within 50 units of either sell zone sells it; otherwise it tries to
    /// move to the nearest node.
    /// </summary>
    void onEventCallback_DragCardUp(object obj)
    {
        var eventCard = obj as UIJiangHuAuraField_AuraItem;
        DisplayLineGuideEffect_Fate(null, false);
        if (m_bDestory)
        {
            return;
        }
        m_kRcScript.Get("Panel_SwitchBk").SetActive(false);
        m_kRcScript.Get("Image_SkillLine").SetActive(true);

        for (int i = 0; i < m_kAuraNodeList.Count; i++)
        {
            SetNodeState(m_kAuraNodeList[i], 1, i);
        }

        bMoving = false;
        DispSelectSkillPanel(false);
        DisplayDestory(false);
        SetBaGuaImageAlpha(0.03f);

        Vector2 eventCardPos = eventCard.GetLocalPosition();
        // is not moving when drag up.
        if (Vector2.Distance(eventCardPos, m_kPawnItemDefaultPosList[eventCard.m_iPosIndex]) < 5f)
        {
            eventCard.UpdateTransfromPos(m_kPawnItemDefaultPosList[eventCard.m_iPosIndex]);
            eventCard.PlayAnimSpawn(false, false);
            EventLib.Broadcast(UIJiangHuAuraField_Event.SelectSkill, eventCard);
            return;
        }

        // Sell zones are tested in world positions; the side is recorded so the sell effects spawn
        // under the matching parent.
        if (Vector2.Distance(eventCard.GetPostion(), m_kImage_Destory.transform.position) < 50f)
        {
            m_bDestoryIsLeft = false;
            DoSellCard(eventCard, m_kImage_Destory.transform.position);
            return;
        }
        else if (Vector2.Distance(eventCard.GetPostion(), m_kImage_Destory_Left.transform.position) < 50f)
        {
            m_bDestoryIsLeft = true;
            DoSellCard(eventCard, m_kImage_Destory_Left.transform.position);
            return;
        }
        else
        {
            bool           bDump        = false;
            bool           canSwap      = false;
            int            targetaPos   = eventCard.m_iPosIndex;
            int            sourcePos    = eventCard.m_iPosIndex;
            // With no node within 110 units the target stays at the source, so no move is
            // attempted.
            int canPlacePos = GetCanPlacePos(eventCardPos);
            if (canPlacePos != -1)
            {
                targetaPos = canPlacePos;
            }

            AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong3");
            if (targetaPos != eventCard.m_iPosIndex)
            {
                // JiangHuHelper decides whether the move is allowed; a drop on the own node or a
                // refusal snaps the card back below.
                canSwap = JiangHuHelper.CheckExSkillItem(UserManager.Instance.m_kUserAsset, m_kCurrentSelectHeroUI.m_iIndex, sourcePos, targetaPos, m_kJiangHuCharItemList);
            }

            if (canSwap)
            {
                // Fate loss is computed before the map changes, while the card still counts in the
                // lineup.
                CalDisActiveFate(sourcePos, targetaPos);
                foreach (var skillUi in m_kJiangHuAuraFieldDic.Values)
                {
                    // Cards already ended are skipped; the occupant of the target node is moved to
                    // the source node and written over the dragged card's old key.
                    if (skillUi.m_iPosIndex == targetaPos && !skillUi.m_bDestroy)
                    {
                        skillUi.m_iPosIndex = sourcePos;
                        skillUi.UpdateTransfromPos(m_kPawnItemDefaultPosList[sourcePos]);
                        skillUi.RefreshParent(false);
                        bDump = true;
                        m_kJiangHuAuraFieldDic[skillUi.m_iPosIndex] = skillUi;
                        break;
                    }
                }
            }

            if (canSwap)
            {
                // Fate gain is computed after the card sits at its new slot.
                if (!bDump)
                {
                    // Only when no occupant took the old key does it need removing; otherwise it
                    // was already overwritten.
                    m_kJiangHuAuraFieldDic.Remove(eventCard.m_iPosIndex);
                }
                eventCard.m_iPosIndex = targetaPos;
                eventCard.UpdateTransfromPos(m_kPawnItemDefaultPosList[targetaPos]);
                eventCard.RefreshParent(false);
                m_kJiangHuAuraFieldDic[eventCard.m_iPosIndex] = eventCard;
                // Checked for the dragged card and, when swapped, for the occupant moving the
                // other way; each only fires for a bench-to-lineup move.
                CalActiveNewFate(sourcePos, targetaPos);
                if (bDump)
                {
                    CalActiveNewFate(targetaPos, sourcePos);
                }

                // The shared data is updated last, after the UI dictionary already reflects the
                // swap.
                JiangHuHelper.ExSkillItem(m_kCurrentSelectHeroUI.m_iIndex, sourcePos, targetaPos, m_kJiangHuCharItemList);
            }
            else
            {
                eventCard.UpdateTransfromPos(m_kPawnItemDefaultPosList[eventCard.m_iPosIndex]);
            }

            eventCard.PlayAnimSpawn(false);
        }
        // Sell paths return before this; DoSellCard refreshes the guide line itself.
        CheckDisplayLineUpGuideEffect();
        DisplaySkillUpNumber();
    }

    /// <summary>
    /// Fires only for a lineup card leaving the lineup; a sale passes Int32.MaxValue as target so
    /// it always counts as leaving.
    /// </summary>
    void CalDisActiveFate(int iSourceCardIndex, int iTargetCardIndex)
    {
        if (iTargetCardIndex >= 9 && iSourceCardIndex < 9)//目标不在武学册、移动武学从武学册中
        {
            CheckSkillChange(iSourceCardIndex, false);
        }
    }

    /// <summary>
    /// Fires only for a card entering the lineup from the bench; a purchase passes Int32.MaxValue
    /// as source so a lineup slot counts as entering.
    /// </summary>
    void CalActiveNewFate(int iSourceCardIndex, int iTargetCardIndex)
    {
        if (iTargetCardIndex < 9 && iSourceCardIndex >= 9)
        {
            CheckSkillChange(iTargetCardIndex, true);
        }
    }

    /// <summary>
    /// 这个方法之后可以用于在不插入兵制技能的情况下检查武学气势
    /// </summary>
    void CheckSkillChange(int iTargetCardIndex, bool bNew)
    {
        // Counts come from the current dictionary, so the card must still be in it for a loss and
        // already in it for a gain. Only a card whose config appears once in the lineup changes
        // sect and way counts, because duplicate copies add nothing in CalcFateSectAndWay.
        var (kSkillNumMap, kSectNumMap, kWayNumMap) = CalcFateSectAndWay(m_kJiangHuAuraFieldDic.ToDictionary(k => k.Key, v => v.Value.m_iConfigID));

        Dictionary<int, int> kDisableSectDic = new Dictionary<int, int>();//失去激活的宗门
        Dictionary<int, int> kDisableWayDic = new Dictionary<int, int>();//失去激活的流派

        Dictionary<int, int> kActiveSectDic = new Dictionary<int, int>();//激活的门派（宗门+等级）
        Dictionary<int, int> kActiveWayDic = new Dictionary<int, int>();//激活的流派（流派+等级）

        int                  iConfigid = m_kJiangHuAuraFieldDic[iTargetCardIndex].m_iConfigID;
        if (kSkillNumMap[iConfigid] == 1)
        {
            int iSkillSect = Config_Skill.Instance.Get(iConfigid).iSect;
            kDisableSectDic[iSkillSect] = 0;
            // With kRequired [2,4]: a sect count of 1 records level 0 with no tip; 2 records level
            // 1 with a tip; 3 matches no threshold and records nothing, since only exact counts
            // mark a crossing.
            for (int i = 0; i < Config_Sects.Instance.Get(iSkillSect).kRequired.Count; i++)
            {
                if (kSectNumMap[iSkillSect] == 1)
                {
                    kActiveSectDic[iSkillSect] = 0;
                    break;
                }

                if (Config_Sects.Instance.Get(iSkillSect).kRequired[i] == kSectNumMap[iSkillSect])
                {
                    kActiveSectDic[iSkillSect] = i + 1;
                    LogTipsManager.Instance.AddTipsContent((bNew ? "激活" : "丟失") + " " + GetFatesDiffDes(iSkillSect, i + 1, true));

                    break;
                }
            }
            int iSkillWay = Config_Skill.Instance.Get(iConfigid).iWay;
            kDisableWayDic[iSkillWay] = 0;
            for (int i = 0; i < Config_Ways.Instance.Get(iSkillWay).kRequired.Count; i++)
            {
                if (kWayNumMap[iSkillWay] == 1)
                {
                    kActiveWayDic[iSkillWay] = 0;
                    break;
                }

                if (Config_Ways.Instance.Get(iSkillWay).kRequired[i] == kWayNumMap[iSkillWay])
                {
                    kActiveWayDic[iSkillWay] = i + 1;
                    LogTipsManager.Instance.AddTipsContent((bNew ? "激活" : "丟失") + " " + GetFatesDiffDes(iSkillWay, i + 1, false));

                    break;
                }
            }
        }

        if (bNew)
        {
            DispPlayBuff(kSectNumMap, kWayNumMap, kActiveSectDic, kActiveWayDic, bNew);
        }
        else
        {
            // For a loss the counts still include the leaving card, so the tip names the level it
            // held; each count is then lowered by one before display, e.g. 2 becomes 1.
            foreach (var kv in kDisableSectDic)
            {
                kSectNumMap[kv.Key] -= 1;
            }
            foreach (var kv in kDisableWayDic)
            {
                kWayNumMap[kv.Key] -= 1;
            }
            DispPlayBuff(kSectNumMap, kWayNumMap, kActiveSectDic, kActiveWayDic, bNew);
        }

        //激活武学2星动画
        if (bNew)
        {
            // After a gain, lineup cards whose sect or way reached level 1 or higher play the
            // activation animation, once per card even if both match.
            foreach (var skillItem in m_kJiangHuAuraFieldDic.Values)
            {
                if (skillItem.m_iPosIndex < 9)
                {
                    int iSkillSect = Config_Skill.Instance.Get(skillItem.m_iConfigID).iSect;
                    int iSkillWay = Config_Skill.Instance.Get(skillItem.m_iConfigID).iWay;
                    if (kActiveSectDic.ContainsKey(iSkillSect) && kActiveSectDic[iSkillSect] > 0)
                    {
                        skillItem.PlayAnimActiveFate();
                    }
                    else if (kActiveWayDic.ContainsKey(iSkillWay) && kActiveWayDic[iSkillWay] > 0)
                    {
                        skillItem.PlayAnimActiveFate();
                    }
                }
            }
        }
    }

    /// <summary>
    /// (Skill, Sect, Way) count dictionaries
    /// </summary>
    /// <param name="dictionaries">{index, config_id}</param>
    (Dictionary<int, int>, Dictionary<int, int>, Dictionary<int, int>) CalcFateSectAndWay(Dictionary<int, int> dictionaries)
    {
        // Counts only keys below 9; sect and way are counted once per distinct config. Lineup
        // configs A, A, B with A in sect 1 way 2 and B in sect 1 way 3 give skill {A:2, B:1}, sect
        // {1:2}, way {2:1, 3:1}.
        Dictionary<int, int> kSkillNumMap = new Dictionary<int, int>();
        Dictionary<int, int> kSectNumMap = new Dictionary<int, int>();
        Dictionary<int, int> kWayNumMap = new Dictionary<int, int>();

        foreach (var kv in dictionaries)
        {
            if (kv.Key < 9)
            {
                int iSkill = kv.Value;
                if (!kSkillNumMap.ContainsKey(iSkill))
                {
                    kSkillNumMap[iSkill] = 0;
                }
                kSkillNumMap[iSkill]++;
                if (kSkillNumMap[iSkill] <= 1)
                {
                    int iSkillSect = Config_Skill.Instance.Get(iSkill).iSect;
                    if (!kSectNumMap.ContainsKey(iSkillSect))
                    {
                        kSectNumMap[iSkillSect] = 0;
                    }
                    kSectNumMap[iSkillSect]++;
                    int iSkillWay = Config_Skill.Instance.Get(iSkill).iWay;
                    if (!kWayNumMap.ContainsKey(iSkillWay))
                    {
                        kWayNumMap[iSkillWay] = 0;
                    }
                    kWayNumMap[iSkillWay]++;
                }
            }
        }
        return (kSkillNumMap, kSectNumMap, kWayNumMap);
    }

    /// <summary>
    /// Sect or way name with the level appended through UILib.IntToRoman, e.g. level 2 of a sect.
    /// </summary>
    string GetFatesDiffDes(int iConfigId, int iFateLevel, bool bSect)
    {
        string fateDes = "";
        if (bSect)
        {
            fateDes = Config_Sects.Instance.Get(iConfigId).kName;
        }
        else
        {
            fateDes = Config_Ways.Instance.Get(iConfigId).kName;
        }
        fateDes += UILib.IntToRoman(iFateLevel);

        return fateDes;
    }

    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        //如果类型选择窗口打开 且 点的不是BUTTON_WuXingType 就关闭
        if (m_bSelectWuXing && !clickui.Contains("Panel_SelectWuXing"))
        {
            AudioManager.Instance.PlayAudioEffect("Audio_NormalClick");
            OpenOrCloseWuxingPanel();
        }
        if (clickui.Contains("Button_Garbage"))
        {
            return;
        }
        if (clickui.Contains("Button_Compose"))
        {
            return;
        }
    }

    private void onEventCallback_TouchInput_Up(List<string> clickui)
    {
        // Touches on cards, sell or compose buttons and the way and sect icons keep both the panel
        // and the selection; touching buff stats hides the panel but keeps the selection; anything
        // else clears both.
        if (clickui.Count == 0) { return; }

        if (clickui.Contains("UISubAuraKongFu")){return;}
        if (clickui.Contains("Button_Garbage")){return;}
        if (clickui.Contains("Button_Compose")){return;}
        if (clickui.Contains("Button_WayIcon")){return;}
        if (clickui.Contains("Button_SectIcon")){return;}

        DispSelectSkillPanel(false);
        if (clickui.Contains("UISubBuffStats")){return;}
        if (selectedUISub != null)
        {
            selectedUISub.Select(false);
            selectedUISub = null;
        }
    }

    /// <summary>
    /// Handles purchases broadcast by onClickShopItem. A config already used 9 times is refused; a
    /// first purchase creates its count entry at 0 so the increment below works. PaySkillItem
    /// places the item and returns null when no slot is free.
    /// </summary>
    private void onEventCallback_PaySkill(int ConfigID)
    {
        if (m_kCurrentSelectHeroUI == null)
        {
            return;
        }

        if(m_kSkillUsedDict.ContainsKey(ConfigID))
        {
            if(m_kSkillUsedDict[ConfigID] >= 9)
            {
                LoggerLib.Warn("已经使用了9个相同的武学");
                return;
            }
            
        }
        else
        {
            m_kSkillUsedDict[ConfigID] = 0;
        }
        if(!m_kMaxPropSkillItemDict.TryGetValue(ConfigID, out ST_ROLE_SKILL_ITEM kSkillItem))
        {
            LoggerLib.Warn("数据错误");
            return;
        }

        ST_JIANGHU_SKILL_ITEM kJiangHuSkillItem  = JiangHuHelper.PaySkillItem(UserManager.Instance.m_kUserAsset, m_kCurrentSelectHeroUI.m_iIndex, kSkillItem, m_kJiangHuCharItemList);
        if (kJiangHuSkillItem == null)
        {
            LoggerLib.Warn("已经放置满了");
            return;
        }

        Config_Skill_Object configSkill = Config_Skill.Instance.Get(ConfigID);
        if (configSkill == null)
        {
            return;
        }
        AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong3");

        // Cost is deducted only after placement succeeded; listeners hear +1 use for this config.
        _remainGouyu -= configSkill.iCost;
        m_kText_GouYu.text = _remainGouyu.ToString();

        m_kSkillUsedDict[ConfigID]++;
        EventLib.Broadcast(UIJiangHuAuraField_Event.UseSkillCountDirty, ConfigID, 1);

        // The card is spawned at the slot PaySkillItem chose; Dictionary.Add throws if that key
        // already holds a card.
        UIJiangHuAuraField_AuraItem genUi = new UIJiangHuAuraField_AuraItem();
        genUi.Creator("UISubAuraKongFu");
        genUi.StartInfo(kJiangHuSkillItem, m_kPanelAuraKongFu, true);
        genUi.UpdateTransfromPos(m_kPawnItemDefaultPosList[kJiangHuSkillItem.GridPos]);
        genUi.SwitchWuxing(WuXing);
        genUi.PlayAnimSpawn(true);
        m_kJiangHuAuraFieldDic.Add(kJiangHuSkillItem.GridPos, genUi);

        // Reconciles the grid against the data, then checks fate gain only if the chosen slot is
        // in the lineup.
        DisPlayAuraCard();
        CalActiveNewFate(Int32.MaxValue, kJiangHuSkillItem.GridPos);
        RefreshSkillMoneyColor();
    }

    /// <summary>
    /// Deselects the previous card, records the new one's world position for the sell effect, shows
    /// the buttons with its sell price and opens a single skill tip carrying its star, stage, level
    /// and the current element.
    /// </summary>
    private void onEventCallback_SelectCard(UIJiangHuAuraField_AuraItem sourceUI)
    {
        if (selectedUISub != null)
        {
            selectedUISub.Select(false);
        }
        selectedUISub = sourceUI;
        selectedUISub.Select(true);
        m_kSelledSkillPos = selectedUISub.GetPostion();
        DispSelectSkillPanel(true, sourceUI.SellPrice());
        UIManager.Instance.CreateSingleUI<UITipsSkill>(UI_LAYOUT.UiModule,m_Panel_SafeArea,selectedUISub.m_iConfigID,selectedUISub.m_iStarLevel, selectedUISub.m_iSkillStage, selectedUISub.m_iSkillLevel)
            .SetMainWuXingInfo((WuXingType)WuXing);
    }

    /// <summary>
    /// Each shop item recolours its price against the new currency count.
    /// </summary>
    private void RefreshSkillMoneyColor()
    {
        foreach (var shopItemVO in m_kShopSkillUiList)
        {
            shopItemVO.Value.RefreshMoneyColor();
        }
    }

    //创建合成/吐纳按钮
    public void DispSelectSkillPanel(bool enable, string coin = "")
    {
        // Hiding needs no selection, but showing reads selectedUISub, so it must be set first;
        // compose appears only when JiangHuHelper finds enough matching cards.
        if (!enable)
        {
            m_kButton_Garbage.SetActive(false);
            m_kButton_Compose.SetActive(false);
            return;
        }
        m_kButton_Garbage.SetActive(true);
        bool bCompose = JiangHuHelper.CheckCanSkillCompose(m_kCurrentSelectHeroUI.m_iIndex, selectedUISub.m_kJiangHuSkillItem, m_kJiangHuCharItemList);
        m_kButton_Compose.SetActive(bCompose);
        
        m_kButton_Garbage.transform.GetChild(0).gameObject.SetActive(false);
        m_kRcScript.Get("Text_Garbage").GetComponent<Text>().text = coin;
    }

    /// <summary>
    /// Both sell zones show the same "+price"; the experience and element buttons hide while they
    /// are visible.
    /// </summary>
    private void DisplayDestory(bool enable, string coin = "")
    {
        m_kImage_Destory.SetActive(enable);
        m_kRcScript.Get("Text_Destory").GetComponent<Text>().text = "+" + coin;
        m_kImage_Destory_Left.SetActive(enable);
        m_kRcScript.Get("Text_Destory_Left").GetComponent<Text>().text = "+" + coin;
        m_kRcScript.Get("Button_Exp").SetActive(!enable);
        m_kButton_CurrentWuXing.gameObject.SetActive(!enable);
    }
    //出售完的操作
    void StartPlayDestoryAnim(Vector3 vecPosition)
    {
        // Timeline: the sell effect plays for 1 s; after 0.2 s (1.0 - 0.8) a trail effect flies to
        // the currency text over 1 s; after that interval the gain effect plays and the text
        // updates, so the total is about 1.2 s.
        float fStart = 1.0f;

        float dur2 = 1f;   //€-- 1.新创建的币飘到勾玉
        Transform kEffectparent = m_bDestoryIsLeft ? m_kImage_Destory_Left.transform : m_kImage_Destory.transform.parent;

        var obj = EffectManager.Instance.SpawnEffectHere("Fx_ui_shoumai", kEffectparent, fStart);
        obj.transform.position = vecPosition;
        
        m_kSequence = DOTween.Sequence();
        m_kSequence.AppendInterval(fStart - 0.8f);

        //€-- 1.新创建的币飘到勾玉
        m_kSequence.AppendCallback(() =>
        {
            var go = EffectManager.Instance.SpawnEffectHere("Fx_ui_shoumai_tuowei", kEffectparent, dur2);

            go.transform.position = vecPosition;
            go.transform.DOBlendableMoveBy(m_kText_GouYu.transform.position - go.transform.position, dur2);

            // The same random vertical offset is applied and undone, once linearly and once with
            // OutQuart, so the trail bows sideways mid-flight but lands exactly on the currency
            // text; e.g. 300 nets zero at the end.
            int temPosY = UnityEngine.Random.Range(-500, 500);
            go.transform.DOBlendableLocalMoveBy(new Vector3(0, -1 * temPosY, 0), dur2);
            go.transform.DOBlendableLocalMoveBy(new Vector3(0, 1 * temPosY, 0), dur2).SetEase(Ease.OutQuart);
        });
        m_kSequence.AppendInterval(dur2);
        //€-- 2.增加相应勾玉数量
        m_kSequence.AppendCallback(() =>
        {
            var go = EffectManager.Instance.SpawnEffectHere("Fx_ui_gouyuzengjia", m_kImage_Destory.transform.parent, 1);
            go.transform.position = m_kText_GouYu.transform.position;
            m_kText_GouYu.text = _remainGouyu.ToString();
            // Clearing the sequence lets DisplayShopItem update the currency text again.
            m_kSequence = null;
        });
    }

    /// <summary>
    /// Returns the nearest node strictly under 110 units, or -1; with nodes at 80 and 100 units,
    /// the 80 one wins.
    /// </summary>
    int GetCanPlacePos(Vector2 eventCardPos)
    {
        float fMinDist = 110f;
        int iMinIndex = -1;
        for (int i = 0; i < m_kPawnItemDefaultPosList.Count; i++)
        {
            float fDis = Vector2.Distance(m_kPawnItemDefaultPosList[i], eventCardPos);
            if (fDis < fMinDist)
            {
                fMinDist = fDis;
                iMinIndex = i;
            }
        }
        return iMinIndex;
    }

    void DisGuidePlacePos(bool lineUpFull)
    {
        // A full lineup blocks empty lineup nodes (state 0) and marks every other node as possible
        // (state 3); otherwise all nodes are possible.
        if (lineUpFull)
        {
            List<int> ownedList = new List<int>();
            foreach (KeyValuePair<int, UIJiangHuAuraField_AuraItem> kv in m_kJiangHuAuraFieldDic)
            {
                ownedList.Add(kv.Key);
            }
            for (int i = 0; i < m_kAuraNodeList.Count; i++)
            {
                Image image = m_kAuraNodeList[i];
                if (!ownedList.Contains(i) && i < 9)
                {
                    SetNodeState(image, 0, i);
                }
                else
                {
                    SetNodeState(image, 3, i);
                }
            }
        }
        else
        {
            for (int i = 0; i < m_kAuraNodeList.Count; i++)
            {
                Image image = m_kAuraNodeList[i];
                SetNodeState(image, 3, i);
            }
        }
    }

    /// <summary>
    /// Clears the old line first; draws a new one only while the lineup has room and both a lineup
    /// slot and a bench card are found, -1 meaning none.
    /// </summary>
    void CheckDisplayLineUpGuideEffect()
    {
        DisplayLineUpGuideEffect(0, 0, false);
        ST_JIANGHU_CHAR_ITEM              kCarCharItem  = JiangHuHelper.SafeGetChatDataItem(m_kCurrentSelectHeroUI.m_iIndex,m_kJiangHuCharItemList);
        int MaxAuraLine = JiangHuHelper.GetJiangHuAuraMaxLineCount(UserManager.Instance.m_kUserAsset);
        if (kCarCharItem.SkillItemMap.Count >= MaxAuraLine)
        {
            return;
        }

        int bestlineUpSEQID = JiangHuHelper.BestLineUpSkillItemPos(kCarCharItem);//查询武侠册，同门功法加序号最小的武学(现在的阵容中没有的功法)
        int bestbenchSEQID = JiangHuHelper.BestBenchSkillItemIndex(JiangHuHelper.SafeGetBenchChatData(m_kJiangHuCharItemList));//查询背包，同门功法加序号最大的武学

        if (bestlineUpSEQID == -1 || bestbenchSEQID == -1)
        {
            return;
        }
        DisplayLineUpGuideEffect(bestbenchSEQID, bestlineUpSEQID, true);
    }

    void DisplayLineUpGuideEffect(int source, int target, bool enable)
    {
        if (!enable)
        {
            // Dropping the reference forces a fresh spawn on the next enable.
            m_kLineUpLineEffect = null;
            EffectManager.Instance.ClearEffect("Fx_ui_Line_Effect");
            return;
        }

        if (m_kLineUpLineEffect == null)
        {
            // Spawned once under the source node; later calls reuse it and only move it.
            m_kLineUpLineEffect = EffectManager.Instance.SpawnEffectHere("Fx_ui_Line_Effect", m_kAuraNodeList[source].transform);
        }

        m_kLineUpLineEffect_TargetPos   = m_kAuraNodeList[target].transform.localPosition;
        m_kLineUpLineEffect_SourceIndex = source;
        RefreshLineUpGuideEffectPos(m_kAuraNodeList[m_kLineUpLineEffect_SourceIndex].transform.localPosition, m_kLineUpLineEffect_SourceIndex);
    }

    void RefreshLineUpGuideEffectPos(Vector3 source, int index)
    {
        if (index != m_kLineUpLineEffect_SourceIndex)
        {
            return;
        }
        if (m_kLineUpLineEffect == null)
        {
            return;
        }
        m_kLineUpLineEffect.transform.localPosition = source;
        // The effect sits at the source and its child is offset to the target; source (100,0) and
        // target (300,200) put the child at (200,200).
        m_kLineUpLineEffect.transform.GetChild(0).localPosition = m_kLineUpLineEffect_TargetPos - source + new Vector3(0, 0, 0);
    }

    void DisplayLineGuideEffect_Fate(UIJiangHuAuraField_AuraItem sourceUI, bool enable)
    {
        if (!enable)
        {
            m_kLineEffect_Fate.Clear();
            EffectManager.Instance.ClearEffect("Fx_ui_Line_Effect_Fate");
            return;
        }

        List<int> fateSkillIndexList = GetFateSkillList(sourceUI);
        // Lines are spawned only on the first frame of a drag, one per related lineup node; later
        // frames move them to follow the card, with the child 25 units below the node.
        if (m_kLineEffect_Fate.Count == 0)
        {
            foreach (int index in fateSkillIndexList)
            {
                m_kLineEffect_Fate.Add(index, EffectManager.Instance.SpawnEffectHere("Fx_ui_Line_Effect_Fate", m_kAuraNodeList[index].transform));
            }
        }
        foreach (var kv in m_kLineEffect_Fate)
        {
            Vector3 source = sourceUI.GetLocalPosition();
            kv.Value.transform.localPosition = source;
            kv.Value.transform.GetChild(0).localPosition = m_kAuraNodeList[kv.Key].transform.localPosition - source + new Vector3(0, -25, 0);
        }
    }

    /// <summary>
    /// Lineup cards below 9 with a different config that share the dragged card's sect or way.
    /// </summary>
    List<int> GetFateSkillList(UIJiangHuAuraField_AuraItem sourceUI)
    {
        List<int> result = new List<int>();
        Config_Skill_Object configSkill = Config_Skill.Instance.Get(sourceUI.m_iConfigID);
        foreach (var target in m_kJiangHuAuraFieldDic)
        {
            if (target.Value.m_iConfigID != sourceUI.m_iConfigID && target.Key < 9)//同名功法，生活武学无羁绊
            {
                Config_Skill_Object configTargetSkill = Config_Skill.Instance.Get(target.Value.m_iConfigID);
                if (configSkill.iSect == configTargetSkill.iSect || configSkill.iWay == configTargetSkill.iWay)
                {
                    result.Add(target.Key);
                }
            }
        }
        return result;
    }

    //s -- UI刷新接口
    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Removes the listeners and ends the sub-UIs created in Start, then clears the line and guide
    /// effects before the base teardown.
    /// </summary>
    public override void End()
    {
        m_kVirtualList.m_kActiveItem.RemoveListener(OnActiveItem);
        EventLib.RemoveListener<ST_JIANGHU_CHAR_ITEM, bool>(UIJiangHuAuraField_Event.HeroDirty, onEventCallBack_HeroDirty);
        EventLib.RemoveListener<UIJiangHuAuraField_AuraItem>(UIJiangHuAuraField_Event.SelectSkill, onEventCallback_SelectCard);
        EventLib.RemoveListener<int>(UIJiangHuAuraField_Event.PaySkill, onEventCallback_PaySkill);
        EventLib.RemoveListener(JiangHuHelper_Event.NotifyJiangHuHeroHPDirty, onEventCallBack_NotifyJiangHuHeroHPDirty);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Up, onEventCallback_TouchInput_Up);

        EventLib.RemoveListener<object>(DragComponentEvent.DragUp, onEventCallback_DragCardUp);
        EventLib.RemoveListener<object>(DragComponentEvent.Draging, onEventCallback_DragingCard);

        m_kButton_Garbage.GetComponent<Button>().onClick.RemoveListener(onClickButtonSellCard);
        
        m_kButton_Compose.GetComponent<Button>().onClick.RemoveListener(onClickButtonButton_Compose);
        m_kButtonPlayerPic.GetComponent<Button>().onClick.RemoveListener(onClickButtonChangeHero);
        m_kButton_Return.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        m_kButtonReset.GetComponent<Button>().onClick.RemoveListener(onClickButtonReset);
        m_kButton_FightHelp.onClick.RemoveListener(onClickButton_FightHelp);
        m_kButton_HandBook.onClick.RemoveListener(onClickButton_HandBook);
        m_kButton_Exp.onClick.RemoveListener(onClickButton_Exp);
        m_kButton_Help.onClick.RemoveListener(onClickButton_Help);
        m_kButton_CurrentWuXing.onClick.RemoveListener(onClickButton_CurrentWuXing);
        m_kDropdownSect.onValueChanged.RemoveAllListeners();
        m_kDropdownSkillType.onValueChanged.RemoveAllListeners();
        m_kRcScript.Get("Button_WuXingJin").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_WuXingMu").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_WuXingTu").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_WuXingShui").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_WuXingHuo").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButton_PanelShop.onClick.RemoveAllListeners();
        m_kPanel_Shop.onClick.RemoveAllListeners();
        m_kUIJiangHuAuraField_Hero.End();
        for (int i = 0; i < m_kButtonQuilityList.Count; i++)
        {
            m_kButtonQuilityList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kButtonQuilityList.Clear();

        foreach (var heroUI in m_kUIJiangHuAuraField_HeroList)
        {
            heroUI.End();
        }
        m_kUIJiangHuAuraField_HeroList.Clear();
        foreach (var item in m_kJiangHuAuraFieldDic)
        {
            item.Value.End();
        }
        m_kJiangHuAuraFieldDic.Clear();
        foreach (var item in m_kShopSkillUiList)
        {
            item.Value.End();
        }
        m_kShopSkillUiList.Clear();
        EffectManager.Instance.ClearEffect("Fx_ui_Line_Effect_Fate");
        EffectManager.Instance.ClearEffect("Fx_ui_zhiyin");
        EffectManager.Instance.ClearEffect("Fx_ui_Line_Effect");
        base.End();
    }

    /// <summary>
    /// Called by the virtual list for a visible row; the UI for a skill item is built once and
    /// refreshed on every activation.
    /// </summary>
    void OnActiveItem(GameObject go, int iGoIndex)
    {
        ST_ROLE_SKILL_ITEM kSkillItem = m_kShopSkillInfoList[iGoIndex];
        UIJiangHuAuraField_ShopItem ui = null;
        if (!m_kShopSkillUiList.TryGetValue(kSkillItem, out ui))
        {
            ui = new UIJiangHuAuraField_ShopItem(kSkillItem, m_kSkillUsedDict, m_kVirtualList.m_kCurrentActiveIndex, iGoIndex, _usesShowSkill == kSkillItem.ConfigID);
            ui.Creator(go);
            ui.Start();
            ui.onClickAction = onClickShopItem;
            m_kShopSkillUiList.Add(kSkillItem, ui);
        }
        ui.SetShopBaseInfo();
    }

    /// <summary>
    /// Checks the 9-copy cap, config presence and currency before broadcasting PaySkill, which
    /// onEventCallback_PaySkill checks again before buying.
    /// </summary>
    void onClickShopItem(int iConfigID, int iGoIndex)
    {
        if (m_kSkillUsedDict.ContainsKey(iConfigID) && m_kSkillUsedDict[iConfigID] >= 9)
        {
            return;
        }

        Config_Skill_Object configSkill = Config_Skill.Instance.Get(iConfigID);
        if (configSkill == null)
        {
            return;
        }
        if (_remainGouyu < configSkill.iCost)
        {
            LogTipsManager.Instance.AddTipsContent("勾玉不足");
            return;
        }
        EventLib.Broadcast(UIJiangHuAuraField_Event.PaySkill, iConfigID);
    }

    /// <summary>
    /// Currency text is left alone while a sell animation is pending. All shop item UIs are ended
    /// and rebuilt lazily by OnActiveItem.
    /// </summary>
    public void DisplayShopItem(bool bPlayAni = false)
    {
        if (null == m_kSequence)//更新勾玉
        {
            m_kText_GouYu.text = _remainGouyu.ToString();
        }

        //玩家属性武将列表
        _usesShowSkill = SkillItemsHelper.TryGetJiangHuRoleSkillRoleMaxProp(UserManager.Instance.m_kUserAsset, out m_kMaxPropSkillItemDict);
        m_kShopSkillInfoList.Clear();
        foreach(var skillUi in m_kShopSkillUiList)
        {
            skillUi.Value.End();
        }
        m_kShopSkillUiList.Clear();
        // Rebuilt in descending iQuality so the filtered list below is fed in that order.
        m_kMaxPropSkillItemDict = m_kMaxPropSkillItemDict.OrderByDescending(p => Config_Skill.Instance.Get(p.Value.ConfigID).iQuality).ToDictionary(k => k.Key, v => v.Value);
        foreach (var kv in m_kMaxPropSkillItemDict)
        {
            // Only config IDs below 1000000 are listed; the sect, way and quality filters each
            // pass everything at 0, and quality button 3 matches iQuality 13.
            if (kv.Value.ConfigID < 1000000)
            {
                Config_Skill_Object configSkill = Config_Skill.Instance.Get(kv.Value.ConfigID);
                if (m_iSelectedSect == configSkill.iSect || m_iSelectedSect == 0)
                {
                    if (m_iSelectedType == configSkill.iWay || m_iSelectedType == 0)
                    {
                        if(m_iSelectedQuality + 10 == configSkill.iQuality || m_iSelectedQuality == 0)
                        {
                            m_kShopSkillInfoList.Add(kv.Value);
                        }
                    }
                }
            }
        }
        m_kVirtualList.InitData(m_kShopSkillInfoList);
    }

    /// <summary>
    /// An unknown element logs and returns with nothing changed; otherwise the chosen button's
    /// sprite is copied to the current-element button, written into the member's data and broadcast
    /// with the member's config ID.
    /// </summary>
    void SwitchCurrentWuXing(WuXingType iWuXing)
    {
        Sprite image;
        switch (iWuXing)
        {
            case WuXingType.JIN:
                image = m_kRcScript.Get("Button_WuXingJin").GetComponent<Image>().sprite;
                break;
            case WuXingType.MU:
                image = m_kRcScript.Get("Button_WuXingMu").GetComponent<Image>().sprite;
                break;
            case WuXingType.TU:
                image = m_kRcScript.Get("Button_WuXingTu").GetComponent<Image>().sprite;
                break;
            case WuXingType.SHUI:
                image = m_kRcScript.Get("Button_WuXingShui").GetComponent<Image>().sprite;
                break;
            case WuXingType.HUO:
                image = m_kRcScript.Get("Button_WuXingHuo").GetComponent<Image>().sprite;
                break;
            default:
                Debug.LogError("数据错误！");
                return;
        }
        m_kButton_CurrentWuXing.GetComponent<Image>().sprite = image;
        m_kCurrentSelectHeroUI.m_kJiangHuSkillPB.WuXing = (int)iWuXing;

        EventLib.Broadcast(UIJiangHuAuraField_Event.TeamWuXingChange, m_kCurrentSelectHeroUI.m_kJiangHuSkillPB.ConfigID, m_kCurrentSelectHeroUI.m_kJiangHuSkillPB.WuXing);
    }

    /// <summary>
    /// One team UI per configured team, each possibly backed by an empty item from
    /// SafeGetChatDataItem; team 0 is selected as soon as it is built.
    /// </summary>
    void DisPlayTeamList()
    {
        for (int i = 0; i < JiangHuHelper.m_iConfigTeamCount; i++)
        {
            ST_JIANGHU_CHAR_ITEM teamItem = JiangHuHelper.SafeGetChatDataItem(i, m_kJiangHuCharItemList);
            UIJiangHuAuraField_Team genUi = new UIJiangHuAuraField_Team(i, teamItem, m_kRcScript.Get("ContentTeam"));
            genUi.Creator("UIJiangHuAuraField_Team");
            genUi.Start();
            genUi.onActionClick = onClickButtonSelectHero;
            m_kUIJiangHuAuraField_HeroList.Add(genUi);

            if (i == 0)
            {
                onClickButtonSelectHero(genUi);
            }
        }
    }
    /// <summary>
    /// Refreshes everything tied to the selected member: detail panel if open, portrait, cards,
    /// bonus list from its lineup, element (JIN when unset) and lineup count.
    /// </summary>
    void onClickButtonSelectHero(UIJiangHuAuraField_Team kUIJiangHuAuraField_Hero)
    {
        m_kCurrentSelectHeroUI?.Enable(false);

        m_kCurrentSelectHeroUI = kUIJiangHuAuraField_Hero;
        m_kCurrentSelectHeroUI.Enable(true);

        if (m_kUIJiangHuAuraField_Hero.GetObject().activeSelf)
        {
            m_kUIJiangHuAuraField_Hero.Init(m_kCurrentSelectHeroUI, m_kJiangHuCharItemList);
        }

        RefershCharBody(m_kCurrentSelectHeroUI.m_kJiangHuSkillPB.CharSkinID);
        DisPlayAuraCard();
        var (m_kBonusDic, _km_kBonusDic, _kb_kBonusDic) = CalcFateSectAndWay(m_kCurrentSelectHeroUI.m_kJiangHuSkillPB.SkillItemMap.ToDictionary(k => k.Key, v => v.Value.ConfigID));
        DispPlayBuff(_km_kBonusDic, _kb_kBonusDic);

        if (m_kCurrentSelectHeroUI.m_kJiangHuSkillPB.WuXing == 0)
        {
            m_kCurrentSelectHeroUI.m_kJiangHuSkillPB.WuXing = (int)WuXingType.JIN;
        }
        SwitchCurrentWuXing((WuXingType)m_kCurrentSelectHeroUI.m_kJiangHuSkillPB.WuXing);
        DisplaySkillUpNumber();
    }

    /// <summary>
    /// Reconciles all 21 nodes with the data: nodes below 9 read the member's lineup, the rest the
    /// bench. Empty nodes lose their card; a card with the same config and star is kept; anything
    /// else is ended and replaced by a new card without a spawn animation.
    /// </summary>
    void DisPlayAuraCard()
    {
        ST_JIANGHU_CHAR_ITEM kCarBenchItem  = JiangHuHelper.SafeGetBenchChatData(m_kJiangHuCharItemList);
        for (int i = 0; i < MAX_GRID_COUNT; i++)
        {
            ST_JIANGHU_CHAR_ITEM kCharItem = i < 9? m_kCurrentSelectHeroUI.m_kJiangHuSkillPB : kCarBenchItem;
            if (!kCharItem.SkillItemMap.ContainsKey(i))
            {
                if (m_kJiangHuAuraFieldDic.ContainsKey(i))
                {
                    if (!m_kJiangHuAuraFieldDic[i].m_bDestroy)
                    {
                        m_kJiangHuAuraFieldDic[i].End();
                    }
                    m_kJiangHuAuraFieldDic.Remove(i);
                }
                continue;
            }
            ST_JIANGHU_SKILL_ITEM kJiangHuSkillItem = kCharItem.SkillItemMap[i];
            if (m_kJiangHuAuraFieldDic.ContainsKey(i))
            {
                if (m_kJiangHuAuraFieldDic[i].m_iConfigID == kJiangHuSkillItem.ConfigID && m_kJiangHuAuraFieldDic[i].m_iStarLevel == kJiangHuSkillItem.StarLevel)
                {
                    continue;
                }
                if (!m_kJiangHuAuraFieldDic[i].m_bDestroy)
                {
                    m_kJiangHuAuraFieldDic[i].End();
                }

                m_kJiangHuAuraFieldDic.Remove(i);
            }
            UIJiangHuAuraField_AuraItem genUi = new UIJiangHuAuraField_AuraItem();
            genUi.Creator("UISubAuraKongFu");
            genUi.StartInfo(kJiangHuSkillItem, m_kPanelAuraKongFu, true);
            genUi.SwitchWuxing(WuXing);
            genUi.UpdateTransfromPos(m_kPawnItemDefaultPosList[i]);
            m_kJiangHuAuraFieldDic.Add(i, genUi);
        }
        CheckDisplayLineUpGuideEffect();
    }

    /// <summary>
    /// Rebuilds the bonus list from the sect and way counts, skipping zero counts. The dirty maps
    /// hold newly reached levels and trigger the gather effect only when bNew is set.
    /// </summary>
    public void DispPlayBuff(Dictionary<int, int> kSectDic, Dictionary<int, int> kWayDic, Dictionary<int, int> kSectDicDirty = null, Dictionary<int, int> kWayDicDirty = null, bool bNew  = false)
    {
        if (kSectDicDirty == null)
        {
            kSectDicDirty = new Dictionary<int, int>();
        }
        if (kWayDicDirty == null)
        {
            kWayDicDirty = new Dictionary<int, int>();
        }

        GameObject kGrid = m_kRcScript.Get("Panel_GridLeft");
        // The first build clears placeholder children from the grid; later builds end the previous
        // bonus UIs instead.
        if (m_kUiSubBuffStatsList.Count == 0)
        {
            UIManager.ClearChildren(kGrid);
        }
        else
        {
            foreach (var uiSub in m_kUiSubBuffStatsList)
            {
                uiSub.End();
            }
        }
        m_kUiSubBuffStatsList.Clear();

        foreach (var bonus in kSectDic)
        {
            if (bonus.Value == 0)
            {
                continue;
            }
            UISubBuffStats uiSub = new UISubBuffStats(true, 1f);
            uiSub.Creator("UISubBuffStats");
            uiSub.Start(kGrid, bonus.Key, bonus.Value);
            uiSub.RegisterButtonFun(() =>
                {
                    UITipsLianXie t = UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule, m_kUIObject, uiSub.m_iConfigId, uiSub.m_bIsSect ? FIGHT_FATE_TYPE.SECT : FIGHT_FATE_TYPE.WAY, 0L);
                    t.m_kUIObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(335, 123);
                });
            m_kUiSubBuffStatsList.Add(uiSub);

            //激活动画用 新激活的在激活气势
            if (bNew && kSectDicDirty.ContainsKey(bonus.Key) && kSectDicDirty[bonus.Key] > 0)
            {
                uiSub.PlayGatherEffect(kSectDicDirty[bonus.Key]);
            }
        }
        foreach (var bonus in kWayDic)
        {
            if ( bonus.Value == 0)
            {
                continue;
            }
            UISubBuffStats uiSub = new UISubBuffStats(false, 1f);
            uiSub.Creator("UISubBuffStats");
            uiSub.Start(kGrid, bonus.Key, bonus.Value);
            uiSub.RegisterButtonFun(() =>
                {
                    UITipsLianXie t = UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule, m_kUIObject,uiSub.m_iConfigId, uiSub.m_bIsSect? FIGHT_FATE_TYPE.SECT:FIGHT_FATE_TYPE.WAY, 0L);
                    t.m_kUIObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(335, 123);
                });
            m_kUiSubBuffStatsList.Add(uiSub);
            
            //激活动画用 新激活的在激活气势
            if (bNew && kWayDicDirty.ContainsKey(bonus.Key) && kWayDicDirty[bonus.Key] > 0)
            {
                uiSub.PlayGatherEffect(kWayDicDirty[bonus.Key]);
            }
        }

        // Ordered by m_iGrade ascending before popping in, then the scroll view is reset to its
        // top.
        m_kUiSubBuffStatsList.Sort((left, right) => { return left.m_iGrade.CompareTo(right.m_iGrade); });
        foreach (var uiSub in m_kUiSubBuffStatsList)
        {
            uiSub.PopUI();
        }
        m_kRcScript.Get("Scroll View_Fate").GetComponent<ScrollRect>().verticalNormalizedPosition = 1f;
    }

    /// <summary>
    /// Sends the whole character list to the game server and closes the screen.
    /// </summary>
    void onClickButtonReturn()
    {
        Client2GameServer_ReqChangeFightAura_Sender sender = new Client2GameServer_ReqChangeFightAura_Sender();
        sender.m_kMessage.CharItemList.Add(m_kJiangHuCharItemList);
        sender.Send(NetHelper.GetGameServerSession());
        End();
    }

    public void onClickButtonSellCard()
    {
        DoSellCard(null,m_kSelledSkillPos);
    }

    /// <summary>
    /// Falls back to the selected card. SellSkillItem refuses with false, leaving only the panel
    /// and guide refresh. On success the refund is cost times COMPOSE_COUNT^(star-1): if
    /// COMPOSE_COUNT were 3, a 2-star card costing 4 returns 12 and frees 3 uses.
    /// </summary>
    public void DoSellCard(UIJiangHuAuraField_AuraItem kSelectedUi = null,Vector3? KSelledObject = default)
    {
        if (kSelectedUi == null)
        {
            kSelectedUi = selectedUISub;
        }

        AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong1", 3);
        if (kSelectedUi != null && JiangHuHelper.SellSkillItem(m_kCurrentSelectHeroUI.m_iIndex, kSelectedUi.m_iPosIndex, m_kJiangHuCharItemList))
        {
            StartPlayDestoryAnim(KSelledObject ?? Vector3.zero);
            int             starAddMul   = (int)Math.Pow(FightConfig.COMPOSE_COUNT ,kSelectedUi.m_iStarLevel - 1);
            Config_Skill_Object configSkill = Config_Skill.Instance.Get(kSelectedUi.m_iConfigID);
            if (configSkill == null)
            {
                return;
            }
            _remainGouyu += configSkill.iCost * starAddMul;
            RefreshSkillMoneyColor();
            
            m_kSkillUsedDict[kSelectedUi.m_iConfigID] -= starAddMul;

            EventLib.Broadcast(UIJiangHuAuraField_Event.UseSkillCountDirty, kSelectedUi.m_iConfigID, -starAddMul);
            kSelectedUi.End();
            // The fate loss is checked while the card is still in the dictionary, and only then is
            // its key removed.
            CalDisActiveFate(kSelectedUi.m_iPosIndex, Int32.MaxValue);
            m_kJiangHuAuraFieldDic.Remove(kSelectedUi.m_iPosIndex);
        }
        DispSelectSkillPanel(false);

        CheckDisplayLineUpGuideEffect();
    }
}
