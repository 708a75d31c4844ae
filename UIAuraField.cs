/*
 * Runs the preparation screen of a fight round for the role in UIFight.m_iSelectedRolelogicID. It
 * shows a 21-slot grid of skill cards, a shop row, a five-element (WuXing) picker and a level-odds
 * panel. Start takes the owning UIFight, borrows its two sub-panels, caches node positions and
 * subscribes to fight, drag and touch events; End removes those subscriptions and hands the
 * sub-panels back, so Start must run before any handler can fire. Player actions such as dragging,
 * selling, refreshing the shop or buying experience are checked through FightManager and sent to
 * the game server as requests, and the server's matching fight events then redraw the cards, shop
 * and stats. Card widgets live in m_kAuraKongFuDic keyed by slot index; slots below 9 use battle
 * sprites and count toward fates, and the rest use ready sprites.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using AutoGen;
using Common;

/// <summary>
/// Screen built on UIBase whose state is split between instance fields and two statics:
/// m_bOpenShopPanel here and UIFight.m_iSelectedRolelogicID, which every server-event handler
/// compares against the event's role ID before acting.
/// </summary>
public class UIAuraField : UIBase
{

    /// <summary>
    /// Four-weight polygon chart, refreshed only by DisPlayPolyImage.
    /// </summary>
    private PolygonImage m_kPolygonImage;

    /// <summary>
    /// Owning fight screen, taken from the first Start argument; End re-parents the borrowed
    /// sub-panels back under its root transforms.
    /// </summary>
    private UIFight m_kUIFight;



    /// <summary>
    /// Shop refresh button; DisPlayerInfo greys it whenever coins are below
    /// FightConfig.UPDATE_SHOP_COST.
    /// </summary>
    public GameObject m_kButtonRefresh;

    /// <summary>
    /// Button that asks the server to flip the shop lock; the lock image changes only when the
    /// SwitchLockShop event comes back.
    /// </summary>
    private GameObject m_kButtonUnLock;

    /// <summary>
    /// Experience purchase button; hidden while the WuXing picker or the sell targets are shown,
    /// and greyed when coins are below FightConfig.ENHANCE_EXP_COST.
    /// </summary>
    public GameObject m_kButtonExp;

    /// <summary>
    /// Sell button shown with the sell price while a card is selected; DispGarbagePanel refuses to
    /// show it when viewing another role.
    /// </summary>
    public GameObject m_kButton_Garbage;

    /// <summary>
    /// Portrait button that closes this screen and refreshes UIFight.
    /// </summary>
    private GameObject m_kButtonPlayerPic;

    /// <summary>
    /// Toggles the odds panel between the current level and the next one; its x scale is mirrored
    /// to -1 while showing the next level.
    /// </summary>
    public GameObject m_kButtonNextQuality;

    public GameObject m_kButton_PanelShop;

    /// <summary>
    /// Background behind the shop row, shown together with Panel_Shop.
    /// </summary>
    private GameObject m_kImage_ShopBg;

    /// <summary>
    /// Picker with the five element buttons, opened and closed only through OpenOrCloseWuxingPanel.
    /// </summary>
    private GameObject m_kPanel_SelectWuXing;

    /// <summary>
    /// True while the WuXing picker is open; OpenOrCloseWuxingPanel compares against it, so it must
    /// always match the panel's real active state.
    /// </summary>
    private bool m_bSelectWuXing;

    /// <summary>
    /// Right-hand sell drop target shown during a drag; a card released within 50 world units of it
    /// is sold.
    /// </summary>
    private GameObject m_kImage_Destory;

    /// <summary>
    /// Line effect pointing from the best bench card to its suggested line-up slot; it is null
    /// whenever the effect has been cleared.
    /// </summary>
    private GameObject m_kLineUpLineEffect;
    /// <summary>
    /// Local position of the target node, kept so the effect's child can be re-aimed after the root
    /// moves.
    /// </summary>
    private Vector3 m_kLineUpLineEffect_TargetPos;
    /// <summary>
    /// Source slot the line effect is attached to; RefreshLineUpGuideEffectPos ignores calls for
    /// any other slot.
    /// </summary>
    private int m_kLineUpLineEffect_SourceIndex;

    /// <summary>
    /// True while the odds panel previews the next level.
    /// </summary>
    bool m_kIsNext;




    /// <summary>
    /// Borrowed from m_kUIFight in Start and set to null in End after being handed back.
    /// </summary>
    public UISub_FateAndPlayer m_kUISub_FateAndPlayer;

    public GameObject m_Panel_SafeArea;


    /// <summary>
    /// Borrowed from m_kUIFight in Start; supplies the coin icon position used as the sell
    /// animation's end point.
    /// </summary>
    public UISub_Fight_Top m_kUISub_Fight_Top;


    #region Param

    /// <summary>
    /// Anchored positions of the 21 grid nodes, indexed by slot; cards snap to these, and drag
    /// distances are measured from them.
    /// </summary>
    List<Vector2> m_kPawnItemDefaultPosList;
    /// <summary>
    /// Fixed anchored positions for at most five shop cards, indexed by shop slot.
    /// </summary>
    List<Vector2> m_kShopDefaultPosList;

    #endregion

    /// <summary>
    /// Card whose tip window and sell button are showing; null when nothing is selected.
    /// </summary>
    UISubAuraKongFu selectedUISub = null;
    /// <summary>
    /// Fate line effects of the current drag, keyed by the slot each line points to; filled on the
    /// first drag frame and cleared on release.
    /// </summary>
    private Dictionary<int, GameObject> m_kLineEffect_Fate = new Dictionary<int, GameObject>();
    /// <summary>
    /// The four parent panels handed to every card widget when it starts.
    /// </summary>
    private List<GameObject> m_kPanelAuraKongFu = new List<GameObject>();
    /// <summary>
    /// Shop card widgets; DisplayShopItem ends and rebuilds them all on each call.
    /// </summary>
    public List<UIAuraFiald_Shop_SkillCard> m_kShopKongFuList = new List<UIAuraFiald_Shop_SkillCard>();
    /// <summary>
    /// Card widgets keyed by slot index. Entries can be ended widgets with m_bDestroy set, so code
    /// that reuses a key checks that flag first.
    /// </summary>
    public Dictionary<int, UISubAuraKongFu> m_kAuraKongFuDic = new Dictionary<int, UISubAuraKongFu>();

    /// <summary>
    /// Images of grid nodes Image_L1..Image_L21, stored at indexes 0..20.
    /// </summary>
    private List<Image> m_kAuraNodeList = new List<Image>();

    /// <summary>
    /// Static, so whether the shop is open carries over from one instance of this screen to the
    /// next.
    /// </summary>
    static private bool m_bOpenShopPanel = true;

    /// <summary>
    /// Slot whose node is highlighted under the dragged card, or -1; its old sprite is kept in
    /// preColor so the next drag frame can restore it.
    /// </summary>
    int preMovingIndex = -1;

    /// <summary>
    /// Set once a drag has moved the card more than 5 units from its home slot, which enters drag
    /// mode; cleared on release.
    /// </summary>
    bool bMoving = false;

    /// <summary>
    /// Sprite of the node at preMovingIndex before it was highlighted.
    /// </summary>
    Sprite preColor;

    #region 

    /// <summary>
    /// Left-hand sell drop target, toggled together with m_kImage_Destory.
    /// </summary>
    GameObject m_kImage_Destory_Left;

    /// <summary>
    /// Which drop target received the last sale; StartPlayDestoryAnim uses it to pick the effect's
    /// parent.
    /// </summary>
    bool m_bDestoryIsLeft;

    /// <summary>
    /// World position of the card being sold, stored before the sell request goes out and read when
    /// the SellSkill event starts the sell animation.
    /// </summary>
    public Vector2 m_kSelledSkillPos { get; private set; }

    /// <summary>
    /// Shows the current element's sprite and toggles the picker; interactable only when the shown
    /// role is the local player.
    /// </summary>
    Button m_kButton_CurrentWuXing;
    /// <summary>
    /// Every Image under Image_Hero; index 0 is Image_Hero's own Image if it has one, since
    /// GetComponentsInChildren lists the root first.
    /// </summary>
    Image[] m_kBaGuaImages;

    /// <summary>
    /// Element buttons; the button of the active element is greyed and lends its sprite to
    /// m_kButton_CurrentWuXing.
    /// </summary>
    Button m_kButton_WuXingJin;
    Button m_kButton_WuXingMu;
    public Button m_kButton_WuXingTu;
    Button m_kButton_WuXingShui;
    Button m_kButton_WuXingHuo;

    // Wuxing
    public WuXingType m_kUIWuXing;

    #endregion

    #region Overload
    /// <summary>
    /// Expects p[0] to be the owning UIFight and, optionally, p[1] to be a boxed long role ID;
    /// unboxing any other type throws an InvalidCastException. The sub-panels are re-parented
    /// before RefreshAllPars because that refresh draws through them.
    /// </summary>
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_kaiqiliu";
        m_kCloseAudioName = "Yinxiao_guanqiliu";
        base.Start(p);

        // With a null UIFight the method returns here, before any references are gathered or
        // listeners added.
        m_kUIFight = (UIFight)p[0];
        if (m_kUIFight == null)
        {
            return;
        }
        if (p.Length > 1)
        {
            UIFight.m_iSelectedRolelogicID = (long)p[1];
        }

        m_kPolygonImage = m_kRcScript.Get("Image_AttrPicArea").GetComponent<PolygonImage>();

        m_kBaGuaImages = m_kRcScript.Get("Image_Hero").GetComponentsInChildren<Image>();
        // 0.03 is below the 0.15 threshold in SetBaGuaImageAlpha, so the first image gets alpha
        // 0.5 and the rest get 0.03: the idle look.
        SetBaGuaImageAlpha(0.03f);

        m_kUISub_FateAndPlayer = m_kUIFight.m_kUISub_FateAndPlayer;
        m_kUISub_Fight_Top = m_kUIFight.m_kUISub_Fight_Top;

        m_kUISub_Fight_Top.SetParentAndInit(this, m_kRcScript.Get("UISub_Fight_Top_Root").transform);
        m_kUISub_FateAndPlayer.SetParentAndInit(this, m_kRcScript.Get("UISub_FateAndPlayer_Root").transform);
        m_Panel_SafeArea = m_kRcScript.Get("Panel_SafeArea");

        m_kUISub_Fight_Top.SetFightTitle(false);

        var m_kLightNode_Center = m_kRcScript.Get("LightNode_Center").GetComponent<ReferenceCollector>();
        // Node names are 1-based while slots are 0-based, so Image_L1 is slot 0. Every node starts
        // in state 1 (base).
        for (int i = 1; i <= 21; i++)
        {
            var kComponent = m_kLightNode_Center.Get("Image_L" + i.ToString()).GetComponent<Image>();
            m_kAuraNodeList.Add(kComponent);
            SetNodeState(kComponent, 1, i - 1);
        }
        // Five shop slots on one row at y = -157, about 198 units apart.
        m_kShopDefaultPosList = new List<Vector2>();
        m_kShopDefaultPosList.Add(new Vector2(99, -157));
        m_kShopDefaultPosList.Add(new Vector2(297, -157));
        m_kShopDefaultPosList.Add(new Vector2(495, -157));
        m_kShopDefaultPosList.Add(new Vector2(693, -157));
        m_kShopDefaultPosList.Add(new Vector2(892, -157));

        m_kPawnItemDefaultPosList = new List<Vector2>();
        // Copies the nodes' own anchored positions, so moving a node in the layout moves its snap
        // point too.
        for (int i = 1; i <= 21; i++)
        {
            var kCacheNodePosition = m_kAuraNodeList[i - 1].GetComponent<RectTransform>().anchoredPosition;
            m_kPawnItemDefaultPosList.Add(kCacheNodePosition);

        }



        #region  初始化切磋界面回调
        // Each subscription here has a matching RemoveListener in End with the same generic
        // signature; a mismatched signature would not unsubscribe.
        EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        EventLib.AddListener(FightEvent.FightAnimPreStart, onEventCallback_FightAnimPreStart);
        EventLib.AddListener(FightEvent.ActionState, onEventCallback_ActionState);
        EventLib.AddListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        EventLib.AddListener<long>(FightEvent.FinishState, onEventCallback_FinishState);


        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.AddListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);
        EventLib.AddListener<long, List<int>, long, int>(FightEvent.ComposeSkillStar, onEventCallback_ComposeCardStar);

        EventLib.AddListener<UISubAuraKongFu>(FightEvent.SelectSkill, onEventCallback_SelectCard);


        EventLib.AddListener<long>(FightEvent.UpdateShop, onEventCallback_UpdateShop);
        EventLib.AddListener<long, int, int, int, bool>(FightEvent.EnhanceExp, onEventCallback_EnhanceExp);
        EventLib.AddListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
        EventLib.AddListener<long, bool>(FightEvent.SwitchLockShop, onEventCallback_SwitchLockShop);


        // Drag events carry the dragged card as object, and the handlers cast it back to
        // UISubAuraKongFu.
        EventLib.AddListener<object>(DragComponentEvent.DragUp, onEventCallback_DragCardUp);
        EventLib.AddListener<object>(DragComponentEvent.Draging, onEventCallback_DragingCard);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        EventLib.AddListener<List<string>>(UIManager_Event.TouchInput_Up, onEventCallback_TouchInput_Up);
        EventLib.AddListener<long>(UIManager_Event.UIOperation_SelectCharacter, onEventCallback_SelectPlayer);
        EventLib.AddListener<long>(FightAnimManager_Event.AnimEnd, onEventCallback_FightAnimEnd);
        #endregion



        m_kPanelAuraKongFu.Add(m_kRcScript.Get("Panel_Aura_KongFu1"));
        m_kPanelAuraKongFu.Add(m_kRcScript.Get("Panel_Aura_KongFu2"));
        m_kPanelAuraKongFu.Add(m_kRcScript.Get("Panel_Aura_KongFu3"));
        m_kPanelAuraKongFu.Add(m_kRcScript.Get("Panel_Aura_KongFu4"));

        m_kButton_Garbage = m_kRcScript.Get("Button_Garbage");
        m_kButton_Garbage.GetComponent<Button>().onClick.AddListener(onClickButtonSellCard);


        m_kButton_PanelShop = m_kRcScript.Get("Button_PanelShop");
        m_kImage_ShopBg = m_kRcScript.Get("Image_ShopBg");
        // Registered as a lambda, so End has to clear it with RemoveAllListeners instead of
        // removing a method reference.
        m_kButton_PanelShop.GetComponent<Button>().onClick.AddListener(() => { onClickSwitchMainPanel(); });
        // Shop controls are shown only when the selected role is the local player.
        bool isOwner = UIFight.m_iSelectedRolelogicID == UserManager.Instance.RoleLogicID;
        m_kButton_PanelShop.SetActive(isOwner);
        m_kImage_ShopBg.SetActive(isOwner);

        m_kButtonPlayerPic = m_kRcScript.Get("Button_PlayerPic");
        m_kButtonPlayerPic.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);
        m_kButtonRefresh = m_kRcScript.Get("Button_Refresh");
        m_kButtonRefresh.GetComponent<Button>().onClick.AddListener(onClickButton_UpdateShop);
        // Starts not grey; DisPlayerInfo, reached through RefreshAllPars, applies the real coin
        // check.
        m_kButtonRefresh.GetComponent<CustomUIGrey>().isGray = false;
        m_kButtonUnLock = m_kRcScript.Get("Button_UnLock");
        m_kButtonUnLock.GetComponent<Button>().onClick.AddListener(onClickButtonSwitchLockShop);
        m_kButtonExp = m_kRcScript.Get("Button_Exp");
        m_kButtonExp.GetComponent<Button>().onClick.AddListener(onClickButtonButtonExp);
        m_kButtonExp.GetComponent<CustomUIGrey>().isGray = false;

        m_kIsNext = false;
        m_kButtonNextQuality = m_kRcScript.Get("Button_NextLevelQuality");
        // Resets the mirrored scale so a new instance starts on the current-level view, matching
        // m_kIsNext = false.
        m_kButtonNextQuality.transform.localScale = new Vector3(1, 1, 1);
        m_kButtonNextQuality.GetComponent<Button>().onClick.AddListener(onClickButton_NextQuality);

        m_kButton_CurrentWuXing = m_kRcScript.Get("Button_CurrentWuXing").GetComponent<Button>();
        m_kButton_CurrentWuXing.onClick.AddListener(onClickButton_CurrentWuXing);
        m_kButton_WuXingJin = m_kRcScript.Get("Button_WuXingJin").GetComponent<Button>();
        // Each element button only sends a request; the picked element is shown once the
        // SwitchWuXing event confirms it.
        m_kButton_WuXingJin.onClick.AddListener(() => { onClickButton_SelectWuXing(WuXingType.JIN); });
        m_kButton_WuXingMu = m_kRcScript.Get("Button_WuXingMu").GetComponent<Button>();
        m_kButton_WuXingMu.onClick.AddListener(() => { onClickButton_SelectWuXing(WuXingType.MU); });
        m_kButton_WuXingTu = m_kRcScript.Get("Button_WuXingTu").GetComponent<Button>();
        m_kButton_WuXingTu.onClick.AddListener(() => { onClickButton_SelectWuXing(WuXingType.TU); });
        m_kButton_WuXingShui = m_kRcScript.Get("Button_WuXingShui").GetComponent<Button>();
        m_kButton_WuXingShui.onClick.AddListener(() => { onClickButton_SelectWuXing(WuXingType.SHUI); });
        m_kButton_WuXingHuo = m_kRcScript.Get("Button_WuXingHuo").GetComponent<Button>();
        m_kButton_WuXingHuo.onClick.AddListener(() => { onClickButton_SelectWuXing(WuXingType.HUO); });
        m_kPanel_SelectWuXing = m_kRcScript.Get("Panel_SelectWuXing");
        // The flag is set to true first so that the call below sees a change and actually hides
        // the picker; with false already stored, the guard would return early and leave the
        // layout's default visibility in place.
        m_bSelectWuXing = true;
        OpenOrCloseWuxingPanel(!m_bSelectWuXing);


        // Drag-only parts start hidden; the sell targets and switch backdrop appear only while a
        // card is being dragged.
        m_kImage_Destory = m_kRcScript.Get("Image_Destory");
        m_kImage_Destory_Left = m_kRcScript.Get("Image_Destory_Left");
        m_kImage_Destory.SetActive(false);
        m_kImage_Destory_Left.SetActive(false);
        m_kRcScript.Get("Panel_SwitchBk").SetActive(false);
        m_kRcScript.Get("Image_SkillLine").SetActive(true);
        m_kRcScript.Get("Image_Level_cycle").SetActive(true);
        m_kRcScript.Get("Image_LevelMAX").SetActive(false);


        // A second AnimEnd subscription, removed first thing in End.
        EventLib.AddListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);
        EventLib.AddListener<long, int>(FightEvent.SwitchWuXing, onEventCallbackSwitchWuXing);

        // Draws everything once for the current state, then fills the odds panel for the current
        // level.
        RefreshAllPars();
        RefreshQualityProb(false);
        // A non-owner cannot reach the shop button, so if the static flag says the shop is open,
        // toggle it closed once here.
        if (!isOwner)
        {
            if (m_bOpenShopPanel)
            {
                onClickSwitchMainPanel();
            }
        }

    }
    #endregion

    /// <summary>
    /// The first image gets alpha 0.5 when fAlpha is below 0.15 and 1 otherwise; every other image
    /// gets fAlpha itself. For example, 0.16 while dragging gives 1 and 0.16, and 0.03 when idle
    /// gives 0.5 and 0.03. Needs Start to have filled m_kBaGuaImages.
    /// </summary>
    private void SetBaGuaImageAlpha(float fAlpha = 0.16f)
    {
        m_kBaGuaImages[0].color = new Color(1, 1, 1, fAlpha < 0.15f ? 0.5f : 1);
        for (int i = 1; i < m_kBaGuaImages.Length; ++i)
        {
            m_kBaGuaImages[i].color = new Color(1, 1, 1, fAlpha);
        }
    }

    /// <summary>
    /// Only the local player's confirmed switch changes this screen; events for other roles are
    /// ignored.
    /// </summary>
    private void onEventCallbackSwitchWuXing(long iRoleID, int iWuXing)
    {
        if (iRoleID != UserManager.Instance.RoleLogicID)
        {
            return;
        }
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick");
        SwitchCurrentWuXing((WuXingType)iWuXing);
    }

    /// <summary>
    /// Stores the element first, then greys its button and copies that button's sprite onto the
    /// current-element button. An unknown value logs an error and returns after the greying,
    /// leaving the previous sprite in place even though m_kUIWuXing already holds the new value.
    /// </summary>
    private void SwitchCurrentWuXing(WuXingType iWuXing)
    {
        m_kUIWuXing = iWuXing;

        m_kButton_WuXingJin.GetComponent<CustomUIGrey>().isGray = (iWuXing == WuXingType.JIN);
        m_kButton_WuXingMu.GetComponent<CustomUIGrey>().isGray = (iWuXing == WuXingType.MU);
        m_kButton_WuXingTu.GetComponent<CustomUIGrey>().isGray = (iWuXing == WuXingType.TU);
        m_kButton_WuXingShui.GetComponent<CustomUIGrey>().isGray = (iWuXing == WuXingType.SHUI);
        m_kButton_WuXingHuo.GetComponent<CustomUIGrey>().isGray = (iWuXing == WuXingType.HUO);

        Sprite kSprite;

        switch (iWuXing)
        {
            case WuXingType.JIN:
                kSprite = m_kButton_WuXingJin.transform.GetComponent<Image>().sprite;
                break;
            case WuXingType.MU:
                kSprite = m_kButton_WuXingMu.transform.GetComponent<Image>().sprite;
                break;
            case WuXingType.TU:
                kSprite = m_kButton_WuXingTu.transform.GetComponent<Image>().sprite;
                break;
            case WuXingType.SHUI:
                kSprite = m_kButton_WuXingShui.transform.GetComponent<Image>().sprite;
                break;
            case WuXingType.HUO:
                kSprite = m_kButton_WuXingHuo.transform.GetComponent<Image>().sprite;
                break;
            default:
                Debug.LogError("数据错误！");
                return;
        }
        m_kButton_CurrentWuXing.GetComponent<Image>().sprite = kSprite;
    }

    /// <summary>
    /// Sends the element choice and closes the picker right away; the icon and greying update later
    /// through onEventCallbackSwitchWuXing.
    /// </summary>
    void onClickButton_SelectWuXing(WuXingType kWuXingType)
    {
        Client2GameServer_ReqSwitchWuXing_Sender sender = new Client2GameServer_ReqSwitchWuXing_Sender();
        sender.m_kMessage.WuXing = (int)kWuXingType;
        sender.Send(NetHelper.GetGameServerSession());
        OpenOrCloseWuxingPanel(!m_bSelectWuXing);
    }

    /// <summary>
    /// Returns without sound when the picker is already in the asked state. Otherwise it plays the
    /// open or close sound and, while the picker is open, disables the fate sub-panel's WuXing
    /// part, hides the experience button and shows Image_WuxingBg.
    /// </summary>
    public void OpenOrCloseWuxingPanel(bool enable)
    {
        if (m_bSelectWuXing == enable)
        {
            return;
        }

        AudioManager.Instance.PlayAudioEffect(enable ? "Yinxiao_ui03" : "Yinxiao_ui03_1");

        m_bSelectWuXing = enable;
        m_kPanel_SelectWuXing.SetActive(m_bSelectWuXing);
        m_kUISub_FateAndPlayer.WuXingEnable(!m_bSelectWuXing);

        m_kButtonExp.gameObject.SetActive(!m_bSelectWuXing);

        m_kRcScript.Get("Image_WuxingBg").SetActive(m_bSelectWuXing);
    }

    void onClickButton_CurrentWuXing()
    {
        OpenOrCloseWuxingPanel(!m_bSelectWuXing);
    }

    /// <summary>
    /// Each click flips between the current and next level views; the mirrored button shows which
    /// one is active.
    /// </summary>
    public void onClickButton_NextQuality()
    {
        m_kIsNext = !m_kIsNext;
        m_kButtonNextQuality.transform.localScale = new Vector3(m_kIsNext ? -1 : 1, 1, 1);
        RefreshQualityProb(m_kIsNext);
    }

    private void onEventCallbackFightAnimEnd(long logicId)
    {
    }

    /// <summary>
    /// At the start of a prep round, reopen the shop unless a drag is in progress, the fight is a
    /// Guide fight, or the user is watching another fight (nonzero m_iFightWatchLogicID). The shop
    /// opens when the player item is missing or its HP is 0 or more; it stays closed only for
    /// negative HP.
    /// </summary>
    private void onEventCallback_ReadlyState(int iRound)
    {

        if (!m_bOpenShopPanel)
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
        }

        if (!bMoving)
        {
            FightRoleItem Player = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);
            if (FightManager.Instance.m_kFightInstance.m_kFightType != FIGHT_TYPE.Guide)
            {
                if (UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID == 0)
                {
                    SwitchMainPanel(Player == null || Player.m_iCurrentHP >= 0);
                }
            }
        }
        DisPlayerInfo();
    }

    private void onEventCallback_SumaryState()
    {
        DisPlayerInfo();
    }


    /// <summary>
    /// When the fight animation is about to start, close this screen for a living local player who
    /// is not watching another fight. The dictionary indexer throws if the local role has no cached
    /// data.
    /// </summary>
    private void onEventCallback_FightAnimPreStart()
    {
        if (UserManager.Instance.m_kUserAsset.m_iFightWatchLogicID > 0)
        {
            return;
        }

        var currentRoleid = UserManager.Instance.RoleLogicID;
        var cacheData = UIFight.m_kPlayerCacheData[currentRoleid];
        if (cacheData.m_iCurrentHp > 0)
        {
            // Broadcasts an empty touch list first; this class's own touch handler ignores empty
            // lists, so only other listeners react to it.
            EventLib.Broadcast(UIManager_Event.TouchInput_Down, new List<string>());
            UIManager.Instance.GetSingleUI<UIFight>()?.RefreshAllPars();
            UIManager.Instance.GetSingleUI<UITipsSkillRecommend>()?.End();
            this.End();
        }
    }

    private void onEventCallback_ActionState()
    {
    }

    /// <summary>
    /// The fight has ended, so the prep screen closes whoever won.
    /// </summary>
    private void onEventCallback_FinishState(long iWinPlayerLogicID)
    {
        End();
    }

    private void onEventCallback_FightAnimEnd(long logicId)
    {
    }

    /// <summary>
    /// Called every frame of a drag. Fate lines are drawn even for a dead player, before the HP and
    /// ended-screen checks. Each frame restores the previous highlight before computing a new one,
    /// so at most one node stays highlighted.
    /// </summary>
    private void onEventCallback_DragingCard(object obj)
    {
        UISubAuraKongFu kDragUI = obj as UISubAuraKongFu;

        DisplayLineGuideEffect_Fate(kDragUI, true);

        FightRoleItem Player = FightManager.Instance.FightPlayerRoleItem;
        if (UIFight_CacheData.GetCacheCurrentHP(Player) <= 0)
        {
            return;
        }
        if (m_bDestory)
        {
            return;
        }

        if (preMovingIndex >= 0)
        {
            m_kAuraNodeList[preMovingIndex].GetComponent<Image>().sprite = preColor;
            preMovingIndex = -1;
        }
        var newPosXY = kDragUI.GetLocalPosition();

        bool lineUpFull = false;
        // A card already in the line-up (slot below 9) does not count against the cap. For
        // example, with 5 of 5 used, dragging bench slot 12 gives 5 >= 5, which is full; dragging
        // line-up slot 3 gives 4 >= 5, which is not full.
        if (Player.m_iCurrentLineUpCount + (kDragUI.PosIndex < 9 ? -1 : 0) >= Player.m_iMaxLineUpCount) // 本来就在列阵中的技能不检测是否超出上限
        {
            lineUpFull = true;
        }

        // Drag mode starts only once, on the first frame the card is more than 5 units from its
        // home slot. That frame closes the shop, shows the sell targets with the card's sell
        // price, marks valid nodes and hides the skill line.
        if (!bMoving)
        {
            if (Vector2.Distance(newPosXY, m_kPawnItemDefaultPosList[kDragUI.PosIndex]) > 5)
            {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong2");
                DisplayLineUpGuideEffect(0, 0, false);
                SwitchMainPanel(false);
                SetBaGuaImageAlpha(0.16f);
                
                var skillPoint = Player.m_kRoleSkillPointList[kDragUI.PosIndex];
                // These returns happen before bMoving is set, so drag mode is not entered and the
                // next frame tries again.
                if(skillPoint == null)
                {
                    return;
                }
                if (skillPoint.m_kSkillItem == null)
                {
                    return;
                }
                var castNum = skillPoint.m_kSkillItem.SkillSell;

                DisplayDestory(true, castNum.ToString());
                kDragUI.PlayAnimMove();
                bMoving = true;
                DisGuidePlacePos(lineUpFull);
                m_kRcScript.Get("Panel_SwitchBk").SetActive(true);
                m_kRcScript.Get("Image_SkillLine").SetActive(false);
                // The "OnMove" touch-up tells listeners, this class included, to drop selection
                // and the sell button while dragging.
                EventLib.Broadcast(UIManager_Event.TouchInput_Up, new List<string>() { "OnMove" });
            }
        }

        // A disabled node (state 0) is left alone and returns early; since preMovingIndex was
        // already reset, no node is highlighted that frame.
        var canPlacePos = GetCanPlacePos(newPosXY);
        if (canPlacePos != -1)
        {
            var templightNode = m_kAuraNodeList[canPlacePos];
            int state = GetNodeState(templightNode, canPlacePos);
            if (state == 0)
                return;

            preColor = templightNode.sprite;
            SetNodeState(templightNode, 2, canPlacePos);

            preMovingIndex = canPlacePos;
        }
    }

    // 拖拽离开
    private void onEventCallback_DragCardUp(object obj)
    {
        // Release order: clear fate lines, reset all nodes to base, end drag mode, then decide
        // between click, snap back, sell and move. A release within 5 units of home counts as a
        // click and selects the card.
        UISubAuraKongFu kDragUI = obj as UISubAuraKongFu;

        DisplayLineGuideEffect_Fate(null, false);

        if (m_bDestory)
        {
            return;
        }
        var Player = FightManager.Instance.FightPlayerRoleItem;
        // Without a player item the release is treated as a plain selection and no slot change is
        // tried.
        if (Player == null)
        {
            EventLib.Broadcast(FightEvent.SelectSkill, new object[] { kDragUI });
            return;
        }
        m_kRcScript.Get("Panel_SwitchBk").SetActive(false);
        m_kRcScript.Get("Image_SkillLine").SetActive(true);
        for (int i = 0; i < m_kAuraNodeList.Count; i++)
        {
            SetNodeState(m_kAuraNodeList[i], 1, i);
        }

        bMoving = false;
        SetBaGuaImageAlpha(0.03f);
        DispGarbagePanel(false);
        var newPosXY = kDragUI.GetLocalPosition();
        if (Vector2.Distance(newPosXY, m_kPawnItemDefaultPosList[kDragUI.PosIndex]) < 5)
        {
            kDragUI.UpdateTransfromPos(m_kPawnItemDefaultPosList[kDragUI.PosIndex]);
            kDragUI.PlayAnimSpawn(false, false);
            EventLib.Broadcast(FightEvent.SelectSkill, new object[] { kDragUI });
            return;
        }



        // A dead player's card always returns to its home slot.
        if (UIFight_CacheData.GetCacheCurrentHP(Player) <= 0)
        {
            kDragUI.UpdateTransfromPos(m_kPawnItemDefaultPosList[kDragUI.PosIndex]);
            kDragUI.PlayAnimSpawn(false, false);
            return;
        }

        bool bSell = false;
        // Both targets are toggled together by DisplayDestory, so the left one is only checked
        // when the right one is hidden.
        if (m_kImage_Destory.activeSelf)
        {
            if (Vector2.Distance(kDragUI.GetPostion(), m_kImage_Destory.transform.position) < 50)
            {
                bSell = true;
                m_bDestoryIsLeft = false;
            }
        }
        else if (m_kImage_Destory_Left.activeSelf)
        {
            if (Vector2.Distance(kDragUI.GetPostion(), m_kImage_Destory_Left.transform.position) < 50)
            {
                bSell = true;
                m_bDestoryIsLeft = true;
            }
        }

        DisplayDestory(false);

        // The sale is shown locally before the server answers: the widget is ended and its key
        // removed, and the position is kept for the sell animation started by
        // onEventCallback_SellCard.
        if (bSell && FightManager.Instance.CheckSellSkill(kDragUI.PosIndex))
        {

            m_kSelledSkillPos = kDragUI.GetPostion();


            kDragUI.End();
            m_kAuraKongFuDic.Remove(kDragUI.PosIndex);

            Client2GameServer_ReqSellSkill_Sender sender = new Client2GameServer_ReqSellSkill_Sender();
            sender.m_kMessage.TargetPos = kDragUI.PosIndex;
            sender.Send(NetHelper.GetGameServerSession());
            return;
        }

        bool bUpdateSucceed = false;
        bool bSucceed = false;

        // With no node within 110 units the best slot stays the card's own slot, so no move is
        // checked or sent.
        int iBestPos = kDragUI.PosIndex;
        int iSourcePos = kDragUI.PosIndex;

        var canPlacePos = GetCanPlacePos(kDragUI.GetLocalPosition());
        if (canPlacePos != -1)
        {
            iBestPos = canPlacePos;
        }
        AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong3");

        if (iBestPos != kDragUI.PosIndex)
        {
            // If FightManager allows the move and another live card sits in the target slot, that
            // card is moved into the dragged card's old slot, which makes the move a swap.
            bSucceed = FightManager.Instance.CheckUpdateSkillPos(kDragUI.PosIndex, iBestPos);

            if (bSucceed)
            {
                foreach (UISubAuraKongFu kUI in m_kAuraKongFuDic.Values)
                {
                    if (kUI.PosIndex == iBestPos)
                    {
                        if (!kUI.m_bDestroy)
                        {
                            kUI.PosIndex = kDragUI.PosIndex;
                            kUI.UpdateTransfromPos(m_kPawnItemDefaultPosList[kDragUI.PosIndex]);
                            kUI.RefreshParent(false);
                            bUpdateSucceed = true;
                            // Overwrites the old-slot key while enumerating the dictionary's
                            // values; the break right after stops the loop before it would
                            // continue over the changed dictionary.
                            m_kAuraKongFuDic[kUI.PosIndex] = kUI;
                            break;
                        }
                    }
                }
            }

        }

        if (bSucceed)
        {

            // When no card was swapped in, the old slot's key is removed; after a swap it already
            // holds the swapped card.
            if (!bUpdateSucceed)
                m_kAuraKongFuDic.Remove(kDragUI.PosIndex);
            kDragUI.PosIndex = iBestPos;
            kDragUI.UpdateTransfromPos(m_kPawnItemDefaultPosList[iBestPos]);
            kDragUI.RefreshParent(false);
            m_kAuraKongFuDic[kDragUI.PosIndex] = kDragUI;



            // Plays fate animations for the new layout locally; its return value is not used here.
            CalActiveNewFate(iSourcePos, iBestPos);

            // The request goes out after the local widgets have moved; the UpdateSkillPos event
            // later refreshes stats and buffs.
            Client2GameServer_ReqUpdateSkillPos_Sender sender = new Client2GameServer_ReqUpdateSkillPos_Sender();
            sender.m_kMessage.SourcePos = iSourcePos;
            sender.m_kMessage.TargetPos = iBestPos;
            sender.Send(NetHelper.GetGameServerSession());
        }
        else
        {
            // A refused move snaps the card back and redraws the line-up hint that was hidden at
            // drag start.
            kDragUI.UpdateTransfromPos(m_kPawnItemDefaultPosList[kDragUI.PosIndex]);
            CheckDisplayLineUpGuideEffect();
        }
        kDragUI.PlayAnimSpawn(false, true);
    }

    /// <summary>
    /// Returns false when either slot is 9 or above (bench); otherwise it plays fate animations and
    /// returns true. It counts lineup cards by sect and by way, counting each config ID only once.
    /// Then, if the card now at iNewPosIndex has a unique config ID, it finds the tier where
    /// kRequired[j] equals the count exactly. For example, kRequired {2,4} with a count of 2 gives
    /// tier 1, a count of 3 gives no tier, and a count of 4 gives tier 2.
    /// </summary>
    private bool CalActiveNewFate(int iSourceCardIndex, int iNewPosIndex)
    {
        if (iSourceCardIndex >= 9)
            return false;
        if (iNewPosIndex >= 9)
            return false;

        Dictionary<int, int> kSkillTypeDict = new Dictionary<int, int>();
        Dictionary<int, int> kSectTypeDict = new Dictionary<int, int>();
        Dictionary<int, int> kWayTypeDict = new Dictionary<int, int>();


        foreach (var kValue in m_kAuraKongFuDic)
        {
            if (kValue.Key >= 9)
                continue;

            var iCardID = kValue.Value.m_iConfigID;

            // kSkillTypeDict counts copies of each config ID; only the first copy adds to the sect
            // and way counts, so duplicates never raise a fate count.
            if (!kSkillTypeDict.ContainsKey(iCardID))
                kSkillTypeDict[iCardID] = 0;
            kSkillTypeDict[iCardID]++;
            if (kSkillTypeDict[iCardID] > 1)
                continue;


            var iSectType = Config_Skill.Instance.Get(iCardID).iSect;
            if (!kSectTypeDict.ContainsKey(iSectType))
                kSectTypeDict[iSectType] = 0;
            kSectTypeDict[iSectType]++;

            var iWayType = Config_Skill.Instance.Get(iCardID).iWay;
            if (!kWayTypeDict.ContainsKey(iWayType))
                kWayTypeDict[iWayType] = 0;
            kWayTypeDict[iWayType]++;

        }


        Dictionary<int, int> kSectTakeEffectDict = new Dictionary<int, int>();
        Dictionary<int, int> kWayTakeEffectDict = new Dictionary<int, int>();

        // Needs a widget at iNewPosIndex; the indexer throws if that slot has no entry.
        int iSourceCardID = m_kAuraKongFuDic[iNewPosIndex].m_iConfigID;
        // A duplicate of a card already on the line-up adds nothing new to sect or way counts, so
        // no fate is checked.
        if (kSkillTypeDict[iSourceCardID] == 1)
        {
            int iSectType = Config_Skill.Instance.Get(iSourceCardID).iSect;

            for (int j = 0; j < Config_Sects.Instance.Get(iSectType).kRequired.Count; ++j)
            {
                // A count of 1 records tier 0 on the first pass and stops; tier 0 later means no
                // animation.
                if (1 == kSectTypeDict[iSectType])
                {
                    kSectTakeEffectDict[iSectType] = 0;
                    break;
                }
                if (Config_Sects.Instance.Get(iSectType).kRequired[j] == kSectTypeDict[iSectType])
                {
                    kSectTakeEffectDict[iSectType] = (j + 1);
                    break;
                }

            }


            int iWayType = Config_Skill.Instance.Get(iSourceCardID).iWay;
            for (int j = 0; j < Config_Ways.Instance.Get(iWayType).kRequired.Count; ++j)
            {
                if (1 == kWayTypeDict[iWayType])
                {
                    kWayTakeEffectDict[iWayType] = 0;
                    break;
                }
                if (Config_Ways.Instance.Get(iWayType).kRequired[j] == kWayTypeDict[iWayType])
                {
                    kWayTakeEffectDict[iWayType] = (j + 1);
                    break;
                }
            }
        }

        { //遍历刷新部分

            // Every line-up card whose sect or way reached a tier above 0 plays the activation
            // animation, not only the moved card.
            foreach (var kValue in m_kAuraKongFuDic.Values)
            {
                if (kValue.PosIndex >= 9)
                    continue;

                var iConfigCardSectType = Config_Skill.Instance.Get(kValue.m_iConfigID).iSect;
                var iConfigCardWayType = Config_Skill.Instance.Get(kValue.m_iConfigID).iWay;

                if (kSectTakeEffectDict.ContainsKey(iConfigCardSectType) && kSectTakeEffectDict[iConfigCardSectType] > 0)
                {
                    kValue.PlayAnimActiveFate();
                }
                else if (kWayTakeEffectDict.ContainsKey(iConfigCardWayType) && kWayTakeEffectDict[iConfigCardWayType] > 0)
                {
                    kValue.PlayAnimActiveFate();
                }
            }
            return true;
        }

    }

    // 选中角色
    private void onEventCallback_SelectPlayer(long playerLogicId)
    {
        // Switches the viewed role and rebuilds its cards and info; the shop button appears only
        // for the local player.
        UIFight.m_iSelectedRolelogicID = playerLogicId;
        DisPlayerInfo();
        DisPlayAuraCard();
        bool isOwner = UIFight.m_iSelectedRolelogicID == UserManager.Instance.RoleLogicID;
        m_kButton_PanelShop.SetActive(isOwner);
    }

    // 面板点击，对sub的点击判断放到了其对应脚本中的5002相关回调
    private void onEventCallback_TouchInput_Down(List<string> clickui)
    {
        // Empty touch lists, such as the one SwitchMainPanel broadcasts, are ignored. A touch
        // outside all listed shop controls closes the shop unless a skill tip is open, and any
        // touch outside the picker closes an open WuXing picker.
        if (clickui.Count == 0)
        {
            return;
        }
        if (!clickui.Contains("Button_PanelShop"))
        {
            if (!clickui.Contains("Button_Refresh")
                && !clickui.Contains("Button_Exp")
                && !clickui.Contains("Panel_QualityProb")
                && !clickui.Contains("Panel_SelectWuXing")
                && !clickui.Contains("Image_ShopBg")
                && !clickui.Contains("Button_CurrentWuXing")
                && !clickui.Contains("Image_LockSelected"))
            {
                if (UIManager.Instance.GetSingleUI<UITipsSkill>() == null)
                {
                    SwitchMainPanel(false);
                }
            }
        }
        if (m_bSelectWuXing)
        {
            if (!clickui.Contains("Panel_SelectWuXing"))
            {
                OpenOrCloseWuxingPanel(!m_bSelectWuXing);
            }
        }
    }
    // 面板点击，对sub的点击判断放到了其对应脚本中的5002相关回调
    private void onEventCallback_TouchInput_Up(List<string> clickui)
    {
        // Touches on a card, the sell button or the sect and way icons keep the current selection.
        // Other touches hide the sell button and, unless they land on buff stats, deselect the
        // selected card.
        if (clickui.Count == 0)
        {
            return;
        }
        if (clickui.Contains("UISubAuraKongFu"))
        {
            return;
        }
        if (clickui.Contains("Button_Garbage"))
        {
            return;
        }
        if (clickui.Contains("Button_WayIcon"))
        {
            return;
        }
        if (clickui.Contains("Button_SectIcon"))
        {
            return;
        }
        DispGarbagePanel(false);
        if (clickui.Contains("UISubBuffStats"))
        {
            return;
        }
        if (selectedUISub != null)
        {
            selectedUISub.Select(false);
            selectedUISub = null;
        }

    }

    // 选中技能sub。显示简介和技能槽
    private void onEventCallback_SelectCard(UISubAuraKongFu sourceUI)
    {

        // Switches the selection, then shows the sell price and a tip window for the card. Returns
        // after selecting, without tip or price, if the viewed role is not in the fight or the
        // slot has no skill.
        if (selectedUISub != null)
        {
            selectedUISub.Select(false);
        }
        selectedUISub = sourceUI;
        selectedUISub.Select(true);

        FightRoleItem Player;
        if (!FightManager.Instance.m_kFightInstance.m_kRoleItemDict.ContainsKey(UIFight.m_iSelectedRolelogicID))
        {
            return;
        }
        Player = FightManager.Instance.m_kFightInstance.m_kRoleItemDict[UIFight.m_iSelectedRolelogicID];

        var skillPoint = Player.m_kRoleSkillPointList[sourceUI.PosIndex];
        if(skillPoint == null)
        {
            return;
        }
        if (skillPoint.m_kSkillItem == null)
        {
            return;
        }
        var castNum = skillPoint.m_kSkillItem.SkillSell;
        // DispGarbagePanel shows the price only when viewing the local player.
        DispGarbagePanel(true, castNum.ToString());

        var skillItemData = skillPoint.m_kSkillItem;
        // The tip reads its arguments in this order: safe-area parent, config ID, star level,
        // skill stage, skill level; the current element is then set on the created tip.
        UIManager.Instance.CreateSingleUI<UITipsSkill>(
            UI_LAYOUT.UiModule, new object[]
            {
                m_Panel_SafeArea
                , selectedUISub.m_iConfigID
                , selectedUISub.m_iStarLevel
                , skillItemData.m_iSkillStage
                ,skillItemData.SkillLevel
            }
        ).SetMainWuXingInfo(m_kUIWuXing);
    }

    // 加入列阵
    private void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        // A purchase placed into the viewed role's grid. Compose purchases stop after refreshing
        // info, since onEventCallback_ComposeCardStar animates those. Otherwise the first slot
        // whose skill has the bought logic ID gets a new widget, and the loop then breaks.
        if (iRoleLogicId != UIFight.m_iSelectedRolelogicID)
        {
            return;
        }

        AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong3");

        DisPlayerInfo();
        if (eventbUseCompose)
            return;

        var Player = FightManager.Instance.GetFightRoleItem(UIFight.m_iSelectedRolelogicID);

        for (int i = 0; i < Player.m_kRoleSkillPointList.Count; i++)
        {
            var skillItem = Player.m_kRoleSkillPointList[i]?.m_kSkillItem;
            if(skillItem == null)
            {
                continue;
            }
            if (skillItem.m_iLogicID != eventCardLogicID)
            {
                continue;
            }
            UISubAuraKongFu kUI = new UISubAuraKongFu();
            kUI.Creator("UISubAuraKongFu");
            kUI.Start(skillItem, i, UIFight.m_iSelectedRolelogicID == UserManager.Instance.RoleLogicID, m_kPanelAuraKongFu);
            kUI.UpdateTransfromPos(m_kPawnItemDefaultPosList[i]);
            kUI.PlayAnimSpawn(true, true);
            // An ended widget in the slot is replaced. A live one means the slot is already shown,
            // so the error is logged and the search goes on to the next slot.
            if (m_kAuraKongFuDic.ContainsKey(i))
            {
                if (m_kAuraKongFuDic[i].m_bDestroy)
                {
                    m_kAuraKongFuDic[i] = kUI;


                }
                else
                {
                    LoggerLib.Error($"kGridPos {i} already exist skill");
                    continue;
                }
            }
            else
            {
                m_kAuraKongFuDic.Add(i, kUI);

            }

            // Returns true only for line-up slots, so the buff panel redraws only when the card
            // lands there.
            if (CalActiveNewFate(i, i))
                m_kUISub_FateAndPlayer.DispPlayBuff(true);

            if (FightManager.Instance.m_kFightInstance.m_kFightType != FIGHT_TYPE.Guide)
                CheckDisplayLineUpGuideEffect();
            DisPlayPolyImage();
            break;
        }
    }

    // 有了升级卡
    private void onEventCallback_ComposeCardStar(long iRoleLogicId, List<int> kCostCardPosList, long kMainCardLogicId, int iLevel)
    {
        // Finds the main card's world position, then flies every other live card in the cost slots
        // toward it. If the main card is not found, the target stays Vector2.zero.
        if (UIFight.m_iSelectedRolelogicID != iRoleLogicId)
        {
            return;
        }
        Vector2 newPos = Vector2.zero;
        foreach (var kValue in m_kAuraKongFuDic)
        {
            if (kMainCardLogicId == kValue.Value.m_iLogicID)
            {
                newPos = kValue.Value.GetPostion();
            }
        }

        foreach (var kValue in m_kAuraKongFuDic)
        {
            if (kValue.Value.m_iLogicID == kMainCardLogicId)
                continue;

            if (!kCostCardPosList.Contains(kValue.Key))
                continue;

            if (kValue.Value.m_bDestroy)
                continue;
            kValue.Value.PlayAnimComposeMove(newPos);
        }

        CheckDisplayLineUpGuideEffect();
    }

    /// <summary>
    /// Shop refreshes only matter for the local player; refreshing also clears the lock image and
    /// plays the refresh effect.
    /// </summary>
    private void onEventCallback_UpdateShop(long playerlogicId)
    {
        if (playerlogicId != UserManager.Instance.RoleLogicID)
        {
            return;
        }
        EnableLock(false);
        DisplayShopItem(true);
        DisPlayerInfo();
    }
    // 出售
    private void onEventCallback_SellCard(long iRoleLogicId, int pos, long iLogicId, int iSellPrice)
    {
        // Starts the sell animation from m_kSelledSkillPos, as stored by the drag or button path,
        // then rebuilds the grid from server state.
        if (UIFight.m_iSelectedRolelogicID != iRoleLogicId)
        {
            return;
        }

        AudioManager.Instance.PlayAudioEffect("Yinxiao_wugong1", 3);

        StartPlayDestoryAnim(m_kSelledSkillPos, iRoleLogicId);
        DisPlayAuraCard();

        m_kUISub_FateAndPlayer.DispPlayBuff(false);
        CheckDisplayLineUpGuideEffect();
    }

    // 锁定商店
    private void onEventCallback_SwitchLockShop(long iRoleLogicId, bool bEnable)
    {
        // Shows or hides the lock image to match the server's lock state for the local player.
        if (UserManager.Instance.RoleLogicID != iRoleLogicId)
        {
            return;
        }
        var isSelected = bEnable;
        EnableLock(isSelected);
    }

    // 移动位置
    private void onEventCallback_UpdateSkillPos(long iRoleLogicId, int iSource, int iTarget)
    {
        // For the local player, the drag handler has already moved the widgets, so only another
        // role's grid is rebuilt; stats, buffs, chart and hint refresh in both cases.
        if (UIFight.m_iSelectedRolelogicID != iRoleLogicId)
        {
            return;
        }
        if (UIFight.m_iSelectedRolelogicID != UserManager.Instance.RoleLogicID)
        {
            DisPlayAuraCard();
        }
        DisPlayerInfo();
        m_kUISub_FateAndPlayer.DispPlayBuff(true);
        DisPlayPolyImage();
        CheckDisplayLineUpGuideEffect();
    }

    // 增加经验
    private void onEventCallback_EnhanceExp(long iRoleLogicId, int iCost, int m_iCurrentExp, int m_iCurrentLevel, bool bLevelUp)
    {
        // Spawns the level-up or experience-gain effect on the experience button for two seconds;
        // a level-up also plays its sound and refreshes the odds for the new level.
        if (UIFight.m_iSelectedRolelogicID != iRoleLogicId)
        {
            return;
        }
        if (bLevelUp)
        {
            EffectManager.Instance.SpawnChildEffect("Fx_ui_jingyanshengji", m_kButtonExp.transform, 2);
        }
        else
        {
            EffectManager.Instance.SpawnChildEffect("Fx_ui_jingyanzengjia", m_kButtonExp.transform, 2);
        }
        DisPlayerInfo();
        if (FightManager.Instance.m_kFightInstance.m_kFightType != FIGHT_TYPE.Guide)
            CheckDisplayLineUpGuideEffect();
        if (bLevelUp)
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_shengji");
            RefreshQualityProb(false);
        }
    }

    /// <summary>
    /// Always reads the local player, not the selected role. It loads level or level+1 and, in
    /// preview mode, compares it with the level below, so arrows show the change from the current
    /// level. The panel hides when that level has no config; the next-level button is hidden at max
    /// level (next exp 0) outside preview mode.
    /// </summary>
    private void RefreshQualityProb(bool bNext = false)
    {
        var Player = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);
        if (Player == null)
        {
            return;
        }
        var level = bNext ? Player.m_iLevel + 1 : Player.m_iLevel;
        var kConfigData = Config_FightCharLevelUp.Instance.Get(level);
        var kLastConfigData = Config_FightCharLevelUp.Instance.Get(level - 1);

        var kPanel = m_kRcScript.Get("Panel_QualityProb");
        kPanel.SetActive(kConfigData != null);

        if (!bNext && Player.m_iNextLevelExp == 0)
        {
            m_kButtonNextQuality.SetActive(false);
        }
        if (kConfigData == null)
        {
            return;
        }

        // Outside preview, or with no lower config, the level is compared with itself, so every
        // delta is 0 and no arrows show.
        if (kLastConfigData == null || !bNext)
            kLastConfigData = kConfigData;

        kPanel.transform.GetChild(0).GetComponent<ReferenceCollector>().Get("Text_Quality").GetComponent<Text>().text = kConfigData.iLineUpCount.ToString();

        // Child 0 holds the line-up count; children 1 to 5 map to orange, purple, blue, green and
        // white odds. For example, orange going from 5 to 10 shows the increase arrow with 10% in
        // green while previewing.
        for (int i = 1; i < kPanel.transform.childCount; i++)
        {
            int iValue = 0;
            int iLastValue = 0;
            switch (i)
            {
                case 1:
                    iValue = kConfigData.iOrangeProp;
                    iLastValue = kLastConfigData.iOrangeProp;
                    break;
                case 2:
                    iValue = kConfigData.iPurpleProp;
                    iLastValue = kLastConfigData.iPurpleProp;
                    break;
                case 3:
                    iValue = kConfigData.iBlueProp;
                    iLastValue = kLastConfigData.iBlueProp;
                    break;
                case 4:
                    iValue = kConfigData.iGreenProp;
                    iLastValue = kLastConfigData.iGreenProp;
                    break;
                case 5:
                    iValue = kConfigData.iWhiteProp;
                    iLastValue = kLastConfigData.iWhiteProp;
                    break;
            }
            var kReferenceCollector = kPanel.transform.GetChild(i).GetComponent<ReferenceCollector>();

            kReferenceCollector.Get("Image_Increase").SetActive(iLastValue < iValue);
            kReferenceCollector.Get("Image_Reduce").SetActive(iLastValue > iValue);

            kReferenceCollector.Get("Text_Increment").SetActive(iLastValue != iValue);

            int iDeltaValue = iValue - iLastValue;
            var kDeltaColor = iDeltaValue > 0 ? UILib.HexToColor("0DDB4F") : UILib.HexToColor("CB5B28");
            kReferenceCollector.Get("Text_Quality").GetComponent<Text>().text = iValue.ToString() + "%";
            // Text stays white unless previewing a changed value; then it is green for a rise and
            // orange-red for a fall.
            kReferenceCollector.Get("Text_Quality").GetComponent<Text>().color = (iDeltaValue == 0 || !bNext) ? Color.white : kDeltaColor;
            kReferenceCollector.Get("Text_Increment").SetActive(false);
        }
    }

    /// <summary>
    /// Full redraw. The order puts info before cards so the chart and hints see current data, and
    /// SwitchMainPanel re-applies the static shop flag.
    /// </summary>
    public void RefreshAllPars()
    {
        DisplayDestory(false);
        DisPlayerInfo();
        DisplayShopItem(false);
        DisPlayAuraCard();
        SwitchMainPanel(m_bOpenShopPanel);
        m_kUISub_FateAndPlayer.DispPlayBuff(false);
        DispGarbagePanel(false);
    }
    /// <summary>
    /// Showing is refused when viewing another role; hiding is always allowed. Child 0 is hidden on
    /// every call.
    /// </summary>
    public void DispGarbagePanel(bool enable, string coin = "")
    {
        if (enable && UIFight.m_iSelectedRolelogicID != UserManager.Instance.RoleLogicID)
        {
            return;
        }

        m_kButton_Garbage.SetActive(enable);
        m_kButton_Garbage.transform.GetChild(0).gameObject.SetActive(false);
        m_kRcScript.Get("Text_Garbage").GetComponent<Text>().text = coin;
    }
    /// <summary>
    /// Drag-mode layout. Showing the sell targets hides the experience, element and shop buttons
    /// and the fate panel; hiding them brings those back, with the shop button only for the local
    /// player. Both price texts get a "+" prefix.
    /// </summary>
    void DisplayDestory(bool enable, string coin = "")
    {
        if (enable && UIFight.m_iSelectedRolelogicID != UserManager.Instance.RoleLogicID)
        {
            return;
        }
        m_kImage_Destory.SetActive(enable);
        m_kImage_Destory_Left.SetActive(enable);
        m_kButtonExp.SetActive(!enable);
        var isOwner = UIFight.m_iSelectedRolelogicID == UserManager.Instance.RoleLogicID;
        m_kButton_CurrentWuXing.gameObject.SetActive(!enable);
        m_kButton_PanelShop.SetActive(!enable & isOwner);
        m_kRcScript.Get("UISub_FateAndPlayer_Root").SetActive(!enable);
        m_kRcScript.Get("Text_Destory_Left").GetComponent<Text>().text = "+" + coin;
        m_kRcScript.Get("Text_Destory").GetComponent<Text>().text = "+" + coin;
    }

    /// <summary>
    /// Returns the slot whose default position is nearest to eventCardPos and strictly under 110
    /// units away, or -1. For example, distances 120, 80 and 60 to slots 0 to 2 give slot 2; on an
    /// exact tie the lower index wins.
    /// </summary>
    int GetCanPlacePos(Vector2 eventCardPos)
    {
        float minDis = 110f;
        int iCanPlacePos = -1;
        for (int i = 0; i < m_kPawnItemDefaultPosList.Count; i++)
        {
            var dis = Vector2.Distance(m_kPawnItemDefaultPosList[i], eventCardPos);
            if (dis < minDis)
            {
                minDis = dis;
                iCanPlacePos = i;
            }

        }
        return iCanPlacePos;
    }

    // 0 其他 1 基础 2效果 3可能
    int GetNodeState(Image image, int gridPos)
    {
        // Reads state back from the sprite name: 0 disable, 1 base, 2 enable, 3 maybe, with battle
        // names below slot 9 and ready names from 9. Any other sprite logs an error and gives -1.
        string baseStr = "pic_qichang_" + (gridPos < 9 ? "battle" : "ready") + "_";

        if (image.sprite.name.Contains(baseStr + "disable"))
            return 0;
        else if (image.sprite.name.Contains(baseStr + "base"))
            return 1;
        else if (image.sprite.name.Contains(baseStr + "enable"))
            return 2;
        else if (image.sprite.name.Contains(baseStr + "maybe"))
            return 3;
        else
            LoggerLib.Error("GetNodeState LogicError");
        return -1;
    }
    /// <summary>
    /// Inverse of GetNodeState; states outside 0 to 3 leave the sprite unchanged.
    /// </summary>
    void SetNodeState(Image image, int state, int gridPos)
    {
        string baseStr = "pic_qichang_" + (gridPos < 9 ? "battle" : "ready") + "_";
        switch (state)
        {
            case 0:
                image.sprite = UIManager.Instance.GetImageSprite(baseStr + "disable", "DynUI_Utility");
                break;
            case 1:
                image.sprite = UIManager.Instance.GetImageSprite(baseStr + "base", "DynUI_Utility");
                break;
            case 2:
                image.sprite = UIManager.Instance.GetImageSprite(baseStr + "enable", "DynUI_Utility");
                break;
            case 3:
                image.sprite = UIManager.Instance.GetImageSprite(baseStr + "maybe", "DynUI_Utility");
                break;

        }
    }

    #region Line Up Check

    /// <summary>
    /// Marks where a dragged card may go. In the Action state, line-up nodes are disabled and bench
    /// nodes are possible. With a full line-up, only occupied line-up slots (swaps) and bench slots
    /// are possible. Otherwise every node is possible.
    /// </summary>
    private void DisGuidePlacePos(bool lineUpFull)
    {
        if (FightManager.Instance.FightCurrentState == FIGHT_STATE.Action)
        {
            for (int i = 0; i < m_kAuraNodeList.Count; i++)
            {
                SetNodeState(m_kAuraNodeList[i], (i < 9 ? 0 : 3), i);
            }
        }
        else if (lineUpFull)
        {
            List<int> kCanPlaceIndex = new List<int>();
            foreach (var item in m_kAuraKongFuDic)
            {
                kCanPlaceIndex.Add(item.Key);
            }

            for (int i = 0; i < m_kAuraNodeList.Count; i++)
            {
                if (i < 9 && !kCanPlaceIndex.Contains(i))
                    SetNodeState(m_kAuraNodeList[i], 0, i);
                else
                    SetNodeState(m_kAuraNodeList[i], 3, i);
            }
        }
        else
        {
            for (int i = 0; i < m_kAuraNodeList.Count; i++)
                SetNodeState(m_kAuraNodeList[i], 3, i);
        }

    }
    #endregion
    /// <summary>
    /// Always clears the hint first, then redraws it only for the local player, outside the Action
    /// state, with free line-up room and a best bench card reported by the player item.
    /// </summary>
    public void CheckDisplayLineUpGuideEffect()
    {
        if (UIFight.m_iSelectedRolelogicID != UserManager.Instance.RoleLogicID)
        {
            DisplayLineUpGuideEffect(0, 0, false);
            return;
        }

        DisplayLineUpGuideEffect(0, 0, false);
        if (UserManager.Instance.RoleLogicID != UIFight.m_iSelectedRolelogicID)
        {
            return;
        }

        if (FightManager.Instance.FightCurrentState == FIGHT_STATE.Action)
        {
            return;
        }
        var Player = FightManager.Instance.FightPlayerRoleItem;
        if (Player == null)
        {
            return;
        }
        if (Player.m_iCurrentLineUpCount >= Player.m_iMaxLineUpCount)
        {
            return;
        }

        var iBestPos = Player.BestLineUpSkillItemPos;
        var kBestBenchSkillItemIndex = Player.BestBenchSkillItemIndex;
        if(kBestBenchSkillItemIndex == null)
        {
            return;
        }
        // Points from the best bench card's slot to the slot FightManager's player item suggests
        // for it.
        DisplayLineUpGuideEffect(kBestBenchSkillItemIndex.m_kSkillGridPos, iBestPos, true);


    }
    /// <summary>
    /// Disabling clears every effect with this name. Enabling spawns the effect under the source
    /// node only when none exists, then stores the target position and aims it.
    /// </summary>
    public void DisplayLineUpGuideEffect(int source, int target, bool enable)
    {
        if (!enable)
        {
            m_kLineUpLineEffect = null;
            EffectManager.Instance.ClearEffect("Fx_ui_Line_Effect");
            return;
        }
        if (m_kLineUpLineEffect == null)
        {
            m_kLineUpLineEffect = EffectManager.Instance.SpawnEffectHere("Fx_ui_Line_Effect", m_kAuraNodeList[source].transform, -1);
        }

        m_kLineUpLineEffect_TargetPos = m_kAuraNodeList[target].transform.localPosition;
        m_kLineUpLineEffect_SourceIndex = source;
        RefreshLineUpGuideEffectPos(m_kAuraNodeList[m_kLineUpLineEffect_SourceIndex].transform.localPosition, m_kLineUpLineEffect_SourceIndex);
    }

    /// <summary>
    /// Puts the effect's root at the source and its child 0 at target minus source; both positions
    /// are in the same parent space, so the child lands on the target. For example, source (100,0)
    /// and target (300,50) give a child at (200,50).
    /// </summary>
    private void RefreshLineUpGuideEffectPos(Vector3 source, int index)
    {
        if (index != m_kLineUpLineEffect_SourceIndex)
        {
            return;
        }
        if (m_kLineUpLineEffect == null)
            return;
        m_kLineUpLineEffect.transform.localPosition = source;
        m_kLineUpLineEffect.transform.GetChild(0).localPosition = m_kLineUpLineEffect_TargetPos - source + new Vector3(0, 0, 0);
    }

    /// <summary>
    /// The set of lines is chosen on the first drag frame only; later frames just move each line's
    /// start to the card and its end to 25 units below the matching node.
    /// </summary>
    private void DisplayLineGuideEffect_Fate(UISubAuraKongFu sourceUI, bool enable)
    {
        if (!enable)
        {
            m_kLineEffect_Fate.Clear();
            EffectManager.Instance.ClearEffect("Fx_ui_Line_Effect_Fate");
            return;
        }
        List<int> index = GetFateSkillList(sourceUI);

        if (m_kLineEffect_Fate.Count == 0)
        {
            foreach (var item in index)
            {
                m_kLineEffect_Fate.Add(item, EffectManager.Instance.SpawnEffectHere("Fx_ui_Line_Effect_Fate", m_kAuraNodeList[item].transform, -1));
            }
        }

        foreach (var item in m_kLineEffect_Fate)
        {
            Vector3 start = (Vector3)sourceUI.GetLocalPosition();
            item.Value.transform.localPosition = start;
            item.Value.transform.GetChild(0).localPosition = m_kAuraNodeList[item.Key].transform.localPosition - start + new Vector3(0, -25, 0);
        }
    }

    /// <summary>
    /// Sale timeline: at 0 s a finger effect appears at the sold position for 1 s; at 0.2 s a trail
    /// flies to the coin icon over 1 s; at 1.2 s a coin effect plays and info refreshes. Both
    /// callbacks skip work once the screen has ended or the viewed role has changed.
    /// </summary>
    void StartPlayDestoryAnim(Vector3 vecPosition, long iRoleLogicId)
    {
        var MoveTime = 1f;
        var dur = 1f;
        Transform kEffectparent = m_bDestoryIsLeft ? m_kImage_Destory_Left.transform : m_kImage_Destory.transform.parent;
        // 手指滑动特效
        var effectDes = new Vector3(-350, -280, 0);
        var effect = EffectManager.Instance.SpawnEffectHere("Fx_ui_shoumai", kEffectparent, MoveTime);
        effect.transform.position = vecPosition;


        // 属性滑动特效
        Sequence mySequence = DOTween.Sequence();
        mySequence.AppendInterval(MoveTime - 0.8f);
        mySequence.AppendCallback(() =>
        {
            if (m_bDestory)
            {
                return;
            }

            if (UIFight.m_iSelectedRolelogicID == iRoleLogicId)
            {
                var color = new Color(1, 1, 1, 0);
                var effectSell = EffectManager.Instance.SpawnEffectHere("Fx_ui_shoumai_tuowei", kEffectparent, dur);
                effectSell.transform.position = vecPosition;
                effectSell.transform.DOBlendableMoveBy(m_kUISub_Fight_Top.GetYuIconPostion() - effectSell.transform.position, dur);
                // Integer Random.Range gives -500 to 499. The two opposing vertical moves cancel
                // at the end, but the OutQuart one runs ahead early, so the trail bows up or down
                // before landing on the icon.
                var iOffsetY = UnityEngine.Random.Range(-500, 500);
                effectSell.transform.DOBlendableLocalMoveBy(new Vector3(0, -iOffsetY, 0), dur);
                effectSell.transform.DOBlendableLocalMoveBy(new Vector3(0, iOffsetY, 0), dur).SetEase(Ease.OutQuart);

            }
        });

        //金币增加特效
        mySequence.AppendInterval(dur);
        mySequence.AppendCallback(() =>
        {
            if (m_bDestory)
            {
                return;
            }

            if (UIFight.m_iSelectedRolelogicID == iRoleLogicId)
            {
                var effecGold = EffectManager.Instance.SpawnEffectHere("Fx_ui_gouyuzengjia", m_kImage_Destory.transform.parent, 1);
                effecGold.transform.position = m_kUISub_Fight_Top.GetYuIconPostion();
                DisPlayerInfo();
            }
        });
    }
    /// <summary>
    /// Line-up slots holding a card with a different config ID that shares the source card's sect
    /// or way; copies of the source card, the dragged card included, are left out.
    /// </summary>
    List<int> GetFateSkillList(UISubAuraKongFu sourceUI)
    {
        List<int> kResult = new List<int>();
        var kCardConfigData = Config_Skill.Instance.Get(sourceUI.m_iConfigID);
        foreach (var item in m_kAuraKongFuDic)
        {
            if (item.Value.m_iConfigID == sourceUI.m_iConfigID || item.Key >= 9)
            {
                continue;
            }
            var kTempCardConfigData = Config_Skill.Instance.Get(item.Value.m_iConfigID);
            if (kCardConfigData.iSect == kTempCardConfigData.iSect ||
                kCardConfigData.iWay == kTempCardConfigData.iWay)
            {
                kResult.Add(item.Key);
            }
        }
        return kResult;
    }

    #region Override

    /// <summary>
    /// No per-frame work beyond the base class.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Undoes Start: removes every subscription, ends all card and shop widgets, returns both
    /// sub-panels to UIFight and clears the three line effects. The element and shop-toggle buttons
    /// use RemoveAllListeners because their handlers were lambdas.
    /// </summary>
    public override void End()
    {
        base.End();




        EventLib.RemoveListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);

        EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        EventLib.RemoveListener(FightEvent.FightAnimPreStart, onEventCallback_FightAnimPreStart);
        EventLib.RemoveListener(FightEvent.ActionState, onEventCallback_ActionState);
        EventLib.RemoveListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallback_FinishState);


        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.RemoveListener<long, List<int>, long, int>(FightEvent.ComposeSkillStar, onEventCallback_ComposeCardStar);

        EventLib.RemoveListener<UISubAuraKongFu>(FightEvent.SelectSkill, onEventCallback_SelectCard);


        EventLib.RemoveListener<long>(FightEvent.UpdateShop, onEventCallback_UpdateShop);
        EventLib.RemoveListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);
        EventLib.RemoveListener<long, int, int, int, bool>(FightEvent.EnhanceExp, onEventCallback_EnhanceExp);
        EventLib.RemoveListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
        EventLib.RemoveListener<long, bool>(FightEvent.SwitchLockShop, onEventCallback_SwitchLockShop);


        EventLib.RemoveListener<long>(UIManager_Event.UIOperation_SelectCharacter, onEventCallback_SelectPlayer);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Down, onEventCallback_TouchInput_Down);
        EventLib.RemoveListener<List<string>>(UIManager_Event.TouchInput_Up, onEventCallback_TouchInput_Up);
        EventLib.RemoveListener<object>(DragComponentEvent.DragUp, onEventCallback_DragCardUp);
        EventLib.RemoveListener<object>(DragComponentEvent.Draging, onEventCallback_DragingCard);
        EventLib.RemoveListener<long, int>(FightEvent.SwitchWuXing, onEventCallbackSwitchWuXing);

        m_kButton_CurrentWuXing.onClick.RemoveListener(onClickButton_CurrentWuXing);

        m_kButton_WuXingJin.onClick.RemoveAllListeners();
        m_kButton_WuXingMu.onClick.RemoveAllListeners();
        m_kButton_WuXingTu.onClick.RemoveAllListeners();
        m_kButton_WuXingShui.onClick.RemoveAllListeners();
        m_kButton_WuXingHuo.onClick.RemoveAllListeners();

        m_kButtonRefresh.GetComponent<Button>().onClick.RemoveListener(onClickButton_UpdateShop);
        m_kButtonUnLock.GetComponent<Button>().onClick.RemoveListener(onClickButtonSwitchLockShop);
        m_kButtonExp.GetComponent<Button>().onClick.RemoveListener(onClickButtonButtonExp);
        m_kButton_Garbage.GetComponent<Button>().onClick.RemoveListener(onClickButtonSellCard);
        m_kButtonPlayerPic.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        m_kButton_PanelShop.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButtonNextQuality.GetComponent<Button>().onClick.RemoveListener(onClickButton_NextQuality);

        foreach (var item in m_kAuraKongFuDic)
        {
            if (!item.Value.m_bDestroy)
                item.Value.End();
        }
        m_kAuraKongFuDic.Clear();

        foreach (var item in m_kShopKongFuList)
        {
            if (!item.m_bDestroy)
                item.End();
        }
        m_kShopKongFuList.Clear();
        m_kUISub_Fight_Top?.SetFightTitle(true);
        m_kUISub_Fight_Top?.SetParentAndInit(m_kUIFight, m_kUIFight.m_kUISub_Fight_Top_Root.transform);
        m_kUISub_FateAndPlayer?.SetParentAndInit(m_kUIFight, m_kUIFight.m_kUISub_FateAndPlayer_Root.transform);
        m_kUISub_FateAndPlayer?.SetPartialActive(true);

        m_kUISub_Fight_Top = null;
        m_kUISub_FateAndPlayer = null;

        EffectManager.Instance.ClearEffect("Fx_ui_Line_Effect_Fate");
        EffectManager.Instance.ClearEffect("Fx_ui_zhiyin");
        EffectManager.Instance.ClearEffect("Fx_ui_Line_Effect");
    }

    #endregion

    /// <summary>
    /// Sound, and the empty touch broadcast when opening, happen only on a real change; the panel
    /// state itself is always re-applied. Opening the shop closes the WuXing picker, and closing it
    /// redraws players and fates.
    /// </summary>
    public void SwitchMainPanel(bool enable)
    {

        if (m_bOpenShopPanel != enable)
        {
            AudioManager.Instance.PlayAudioEffect(enable ? "Yinxiao_ui03" : "Yinxiao_ui03_1");
            if (enable)
            {
                EventLib.Broadcast(UIManager_Event.TouchInput_Down, new List<string>());
            }
        }


        m_bOpenShopPanel = enable;
        m_kRcScript.Get("Image_Open").SetActive(!m_bOpenShopPanel);
        m_kRcScript.Get("Image_Close").SetActive(m_bOpenShopPanel);

        m_kImage_ShopBg.SetActive(m_bOpenShopPanel);

        m_kUISub_FateAndPlayer.SetPartialActive(!m_bOpenShopPanel);

        m_kRcScript.Get("Panel_Shop").SetActive(m_bOpenShopPanel);

        if (enable)
        {
            if (m_bSelectWuXing)
            {
                OpenOrCloseWuxingPanel(!m_bSelectWuXing);
            }
        }

        if (!m_bOpenShopPanel)
            m_kUISub_FateAndPlayer.DispPlayersAndFate();

    }

    /// <summary>
    /// Stats come from the local player, or from the selected role when the local player is missing
    /// or has HP 0 or less; the portrait and element come from the selected role. The exp ring fill
    /// is exp divided by next-level exp, so 3/8 gives 0.375, and next exp 0 shows the max-level
    /// look.
    /// </summary>
    public void DisPlayerInfo()
    {
        var fightRoleItem = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);
        if (fightRoleItem == null || fightRoleItem.m_iCurrentHP <= 0)
        {
            fightRoleItem = FightManager.Instance.GetFightRoleItem(UIFight.m_iSelectedRolelogicID);
        }
        m_kRcScript.Get("Image_Lock").gameObject.SetActive(FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID)?.m_bLockRefresh ?? false);

        if (UIFight.m_iSelectedRolelogicID == UserManager.Instance.RoleLogicID)
        {
            if (fightRoleItem.m_iNextLevelExp == 0)
            {
                m_kRcScript.Get("Text_Exp").GetComponent<Text>().text = "满级";
                m_kRcScript.Get("Image_Level_cycle").SetActive(false);
                m_kRcScript.Get("Image_LevelMAX").SetActive(true);
                m_kButtonExp.GetComponent<Button>().enabled = false;
                m_kRcScript.Get("Text_Exp").SetActive(true);
            }
            else
            {
                m_kRcScript.Get("Text_Exp").SetActive(true);
                m_kRcScript.Get("Image_Level_cycle").SetActive(true);
                m_kRcScript.Get("Image_LevelMAX").SetActive(false);
                m_kButtonExp.GetComponent<Button>().enabled = true;
                m_kRcScript.Get("Text_Exp").GetComponent<Text>().text = fightRoleItem.m_iExp.ToString() + "/" + fightRoleItem.m_iNextLevelExp.ToString();
                m_kRcScript.Get("Image_Level_cycle").GetComponent<Image>().fillAmount = (float)fightRoleItem.m_iExp / (float)fightRoleItem.m_iNextLevelExp;
            }
        }
        else
        {
            m_kRcScript.Get("Text_Exp").SetActive(false);
            m_kRcScript.Get("Image_Level_cycle").SetActive(false);
            m_kRcScript.Get("Image_LevelMAX").SetActive(true);
            m_kButtonExp.GetComponent<Button>().enabled = false;
        }


        var isCostMoneyNotEnough = fightRoleItem.m_iCoin < FightConfig.UPDATE_SHOP_COST;
        m_kButtonRefresh.GetComponent<CustomUIGrey>().isGray = isCostMoneyNotEnough;

        isCostMoneyNotEnough = fightRoleItem.m_iCoin < FightConfig.ENHANCE_EXP_COST;
        m_kButtonExp.GetComponent<CustomUIGrey>().isGray = isCostMoneyNotEnough;
        m_kRcScript.Get("Text_CostMoney").GetComponent<Text>().text = FightConfig.ENHANCE_EXP_COST.ToString();


        m_kUISub_Fight_Top.DisPlayerInfo();
        m_kUISub_FateAndPlayer.RefreshAllParams(false);

        // 显示角色形象
        Sprite sprite;
        // The element button works only for the local player; the displayed element follows the
        // selected role.
        var kFightUserData = FightManager.Instance.GetFightRoleItem(UIFight.m_iSelectedRolelogicID);
        sprite = UIManager.Instance.GetImageSprite(kFightUserData.PlayerCharacterBodyIcon, "DynUI_PlayerPic");
        m_kRcScript.Get("Image_PlayerPic").GetComponent<Image>().sprite = sprite;

        m_kButton_CurrentWuXing.interactable = kFightUserData.m_iLogicID == UserManager.Instance.RoleLogicID;
        SwitchCurrentWuXing(kFightUserData.m_kWuXing);
    }

    /// <summary>
    /// Ends all old shop widgets and builds one per non-empty shop slot, placed at the slot's fixed
    /// position, so the shop list must hold at most five slots. With bPlayAni the refresh effect
    /// plays and cards spawn animated; otherwise they idle.
    /// </summary>
    public void DisplayShopItem(bool bPlayAni = false)
    {
        if (bPlayAni)
        {
            EffectManager.Instance.SpawnChildEffect("Fx_ui_shangdianshuaxin", m_kButtonRefresh.transform, 2);
        }


        var kAuraPanel = m_kRcScript.Get("Panel_Shop_KongFu");

        var kSelfPlayer = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);
        if (kSelfPlayer == null)
        {
            return;
        }

        foreach (var item in m_kShopKongFuList)
        {
            if (!item.m_bDestroy)
                item.End();
        }
        m_kShopKongFuList.Clear();
        var iShopCardCount = kSelfPlayer.m_kShopSkillPointList.Count;
        for (int iPos = 0; iPos < iShopCardCount; iPos++)
        {
            var kSkillPoint = kSelfPlayer.m_kShopSkillPointList[iPos];
            if(kSkillPoint == null)
            {
                continue;
            }
            if (kSkillPoint.m_kSkillItem == null)
            {
                continue;
            }

            UIAuraFiald_Shop_SkillCard item = new UIAuraFiald_Shop_SkillCard();
            item.Creator("UIAuraFiald_Shop_SkillCard");
            item.Start();
            item.SetAuraFieldShopInfo(kSkillPoint, iPos, kAuraPanel);
            item.UpdateTransfromPos(m_kShopDefaultPosList[iPos]);
            if (bPlayAni)
            {
                item.PlayAnimSpawn();
            }
            else
            {
                item.PlayAnimIdle();
            }
            m_kShopKongFuList.Add(item);


        }

    }

    /// <summary>
    /// Only toggles the lock image; the lock itself lives in server state.
    /// </summary>
    void EnableLock(bool bIslock)
    {
        m_kRcScript.Get("Image_Lock").gameObject.SetActive(bIslock);
    }

    /// <summary>
    /// bSect picks whether configId is matched against each card's sect or its way.
    /// </summary>
    public void SelectAllSubAura(bool enable, bool bSect, int configId)
    {
        foreach (var item in m_kAuraKongFuDic)
        {
            var kCardConfigData = Config_Skill.Instance.Get(item.Value.m_iConfigID);
            if (bSect && kCardConfigData.iSect == configId)
            {
                item.Value.Select(enable);
            }
            if (!bSect && kCardConfigData.iWay == configId)
            {
                item.Value.Select(enable);
            }
        }
    }
    /// <summary>
    /// Syncs widgets with the selected role's skill points: an empty slot ends and drops its
    /// widget, the same logic ID keeps its widget, and a different one replaces it. Occupied nodes
    /// are reset to base. The line-up hint and chart then refresh.
    /// </summary>
    void DisPlayAuraCard()
    {
        FightRoleItem Player = FightManager.Instance.GetFightRoleItem(UIFight.m_iSelectedRolelogicID);
        var iDisplayCardArray = Player.m_kRoleSkillPointList;
        var iDisplayCardArrayCount = iDisplayCardArray.Count;
        for (int iPos = 0; iPos < iDisplayCardArrayCount; iPos++)
        {
            var kSkillItem = iDisplayCardArray[iPos];
            var kUITargetNode = m_kAuraNodeList[iPos];
            if (kSkillItem.m_kSkillItem == null)
            {
                if (m_kAuraKongFuDic.ContainsKey(iPos))
                {
                    if (!m_kAuraKongFuDic[iPos].m_bDestroy)
                        m_kAuraKongFuDic[iPos].End();
                    m_kAuraKongFuDic.Remove(iPos);
                }
                continue;
            }
            var kItemImg = kUITargetNode.GetComponent<Image>();
            SetNodeState(kItemImg, 1, iPos);
            if (m_kAuraKongFuDic.ContainsKey(iPos))
            {

                if (m_kAuraKongFuDic[iPos].m_iLogicID == kSkillItem.m_kSkillItem.m_iLogicID)
                {
                    continue;
                }
                else
                {
                    if (!m_kAuraKongFuDic[iPos].m_bDestroy)
                        m_kAuraKongFuDic[iPos].End();
                    m_kAuraKongFuDic.Remove(iPos);
                }

            }
            UISubAuraKongFu kUI = new UISubAuraKongFu();
            kUI.Creator("UISubAuraKongFu");
            kUI.Start(kSkillItem.m_kSkillItem, iPos, UIFight.m_iSelectedRolelogicID == UserManager.Instance.RoleLogicID, m_kPanelAuraKongFu);
            kUI.UpdateTransfromPos(m_kPawnItemDefaultPosList[iPos]);
            m_kAuraKongFuDic.Add(iPos, kUI);

        }

        CheckDisplayLineUpGuideEffect();

        DisPlayPolyImage();


    }

    /// <summary>
    /// Assci,Sect,Way,Fate
    /// </summary>
    void DisPlayPolyImage()
    {
        // Bench skills are skipped; each other skill adds 0.33 per star to entries 1 and 3.
        var characterSkillItem = FightManager.Instance.GetFightRoleItem(UIFight.m_iSelectedRolelogicID);

        var characterSkillList = characterSkillItem.m_kRoleSkillPointList;

        // 这是资质Assci,Sect,Way,Fate

        var kPropertys = new List<float>() { 0, 0, 0, 0 };

        foreach (var skill in characterSkillList)
        {
            if(skill.m_kSkillItem == null)
            {
                continue;
            }
            if (skill.m_kSkillPos == FIGHT_SKILL_POS.Bench)
                continue;

            kPropertys[0] += 0;
            kPropertys[1] += skill.m_kSkillItem.m_iStarLevel * 0.33f;
            kPropertys[2] += 0;
            kPropertys[3] += skill.m_kSkillItem.m_iStarLevel * 0.33f;
        }

        var kTriggerFates = new List<int>();
        foreach (var kValue in characterSkillItem.m_kSectFateTakeEffectDict)
        {
            var kSectConfig = Config_Sects.Instance.Get(kValue.Key);
            var kCardRequiredList = kSectConfig.kRequired;
            // Scans requirements from the highest down and takes the first one met. For example,
            // kRequired {2,4,6} with 5 cards picks iFates[1].
            for (int i = kCardRequiredList.Count - 1; i >= 0; --i)
            {
                if (kCardRequiredList[i] <= kValue.Value.Count)
                {
                    kTriggerFates.Add(kSectConfig.iFates[i]);
                    break;
                }
            }
        }

        foreach (var kValue in characterSkillItem.m_kWayFateTakeEffectDict)
        {
            var kWayConfig = Config_Ways.Instance.Get(kValue.Key);
            var kCardRequiredList = kWayConfig.kRequired;
            for (int i = kCardRequiredList.Count - 1; i >= 0; --i)
            {
                if (kCardRequiredList[i] <= kValue.Value.Count)
                {
                    kTriggerFates.Add(kWayConfig.iFates[i]);
                    break;
                }
            }
        }
        foreach (var kConfigFateID in kTriggerFates)
        {
            var kRecordData = Config_Fates.Instance.Get(kConfigFateID).kRecords;
            kPropertys[0] += kRecordData[0];
            kPropertys[1] += kRecordData[1];
            kPropertys[2] += kRecordData[2];
            kPropertys[3] += kRecordData[3];
        }

        // Each value is divided by 10 and capped at 1, then mapped into 0.1 to 1.0. For example,
        // two 3-star cards give 1.98, then 0.198, then 0.278.
        kPropertys[0] = Mathf.Min(kPropertys[0] / 10, 1f);
        kPropertys[1] = Mathf.Min(kPropertys[1] / 10, 1f);
        kPropertys[2] = Mathf.Min(kPropertys[2] / 10, 1f);
        kPropertys[3] = Mathf.Min(kPropertys[3] / 10, 1f);

        kPropertys[0] = kPropertys[0] / 10 * 9 + 0.1f;
        kPropertys[1] = kPropertys[1] / 10 * 9 + 0.1f;
        kPropertys[2] = kPropertys[2] / 10 * 9 + 0.1f;
        kPropertys[3] = kPropertys[3] / 10 * 9 + 0.1f;

        m_kPolygonImage.RefreshWeights(kPropertys[0], kPropertys[1], kPropertys[2], kPropertys[3]);

    }
    #region onClick
    /// <summary>
    /// Refreshes players and fates, then flips the shop.
    /// </summary>
    public void onClickSwitchMainPanel()
    {
        m_kUISub_FateAndPlayer.DispPlayersAndFate();
        SwitchMainPanel(!m_bOpenShopPanel);
    }

    /// <summary>
    /// Leaves for the main fight screen after refreshing it.
    /// </summary>
    void onClickButtonReturn()
    {
        UIManager.Instance.GetSingleUI<UIFight>()?.RefreshAllPars();
        this.End();
    }
    /// <summary>
    /// Same local-first sale as a drag onto a sell target, for the selected card; the sell button
    /// is hidden whether or not a sale happens.
    /// </summary>
    public void onClickButtonSellCard()
    {
        if (selectedUISub != null)
        {
            if (!FightManager.Instance.CheckSellSkill(selectedUISub.PosIndex))
            {
                return;
            }
            m_kSelledSkillPos = selectedUISub.GetPostion();
            selectedUISub.End();
            m_kAuraKongFuDic.Remove(selectedUISub.PosIndex);
            Client2GameServer_ReqSellSkill_Sender sender = new Client2GameServer_ReqSellSkill_Sender();
            sender.m_kMessage.TargetPos = selectedUISub.PosIndex;
            sender.Send(NetHelper.GetGameServerSession());
        }
        DispGarbagePanel(false);
    }

    /// <summary>
    /// The click sound plays even when FightManager refuses; after sending, the button is disabled
    /// for one second so a quick second tap cannot send another request.
    /// </summary>
    public void onClickButton_UpdateShop()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_shuaxin");
        var canUpdateShop = FightManager.Instance.CheckUpdateShopSkillList();
        if (!canUpdateShop)
        {
            return;
        }
        var sender = new Client2GameServer_ReqUpdateShopList_Sender();
        sender.Send(NetHelper.GetGameServerSession());
        m_kButtonRefresh.GetComponent<Button>().interactable = false;
        UtilsLib.InvokeDelay(() => { m_kButtonRefresh.GetComponent<Button>().interactable = true; }, new WaitForSeconds(1));
    }

    /// <summary>
    /// Asks for the opposite of the local player's current lock state; the image follows when
    /// SwitchLockShop arrives.
    /// </summary>
    private void onClickButtonSwitchLockShop()
    {
        EffectManager.Instance.SpawnEffectHere("Fx_ui_shangdiansuoding", m_kRcScript.Get("Image_LockSelected").transform, 0.25f, true);
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick");
        var kSendMessage = new Client2GameServer_ReqSwitchLockShop_Sender
        {
            m_kMessage =
            {
                IsSwitchOn = !FightManager.Instance.FightPlayerRoleItem.m_bLockRefresh
            }
        };
        kSendMessage.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// Sends the request only when FightManager allows it; results arrive through EnhanceExp.
    /// </summary>
    public void onClickButtonButtonExp()
    {
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick");
        if (!FightManager.Instance.CheckEnhanceExp())
        {
            return;
        }
        var kSendMessage = new Client2GameServer_ReqEnhanceExp_Sender();
        kSendMessage.Send(NetHelper.GetGameServerSession());
    }

    #endregion

}
