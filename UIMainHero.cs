/*
 * Builds a hero screen: a row of sect icons filters a scrollable list of hero frames, and picking
 * a hero fills a detail panel and a skin carousel whose focused skin drives the preview, price and
 * buy/use buttons. Start wires the buttons and events, builds the sect row, then calls
 * OnClickSectMenu(-1), which runs RefreshPlayer and RefreshPlayerMenu. RefreshPlayerMenu leads to
 * RefreshDetail and CreatHeroSkin, and the carousel's onSelect callback reaches
 * RefreshHeroSkinInfo. Purchases open UISubMainStore_EnterBuy, and hero or skin changes are sent
 * to the game server; the screen redraws when the matching EventLib events arrive. Selection lives
 * in m_iSelectedSet, m_iSelectedPlayer and m_kSelectSkinID, and End releases pooled objects and
 * listeners.
 */
using System.Collections.Generic;
using System.Linq;
using AutoGen;
using Common;
using DG.Tweening;
using Protocol;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI panel driven by UIBase's Start/Update/End cycle; every widget is looked up by name through
/// m_kRcScript, so renaming a prefab child breaks the matching Get call.
/// </summary>
public class UIMainHero : UIBase
{
    //显示门派Dic
    private Dictionary<int, GameObject> m_kSectDic = new Dictionary<int, GameObject>();
    //显示人物Dic
    private Dictionary<int, GameObject> m_kPlayerDic = new Dictionary<int, GameObject>();
    //皮肤列表
    private List<UISubMainHero_Skin> m_kUISubMainHeroSkinList = new List<UISubMainHero_Skin>();
    /// <summary>
    /// Sect filter; -1 means no filter, so every sect's heroes are listed and all sect icons are
    /// drawn white.
    /// </summary>
    private int m_iSelectedSet = -1;
    /// <summary>
    /// Hero shown in the detail panel; -1 tells RefreshPlayerMenu to take the first frame it
    /// visits.
    /// </summary>
    private int m_iSelectedPlayer = -1;
    /// <summary>
    /// Hero to select when the sect filter is cleared; if it is -1, the hero currently in use is
    /// selected instead.
    /// </summary>
    private int _iInitID;
    private Button m_kButtonReturn;
    private Button m_kButton_BuyHero;
    private SkeletonGraphic m_kSpine_HeroPic;
    private CustomScrollRect m_kCustomScrollRect;
    /// <summary>
    /// Skin focused in the carousel; the buy and use buttons act on this ID, not on the skin in
    /// use.
    /// </summary>
    private int m_kSelectSkinID = 0;
    private bool m_bChanging = false;
    private Button m_kButton_BuySkin;
    private Button m_kButton_UseSkin;
    /// <summary>
    /// One-shot skin to focus in the next CreatHeroSkin call; that call resets it to 0, so later
    /// rebuilds focus the skin in use.
    /// </summary>
    private int _iSkinID;
    
    private Transform m_kRoot_Price;
    /// <summary>
    /// p[0] is required and must be a boxed int; p[1] is an optional boxed int naming a skin to
    /// focus first. The scroll callback is set before DisplaySectList and OnClickSectMenu so that
    /// the first carousel build already reports selections.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        _iInitID = (int)p[0];
        if (p.Length > 1)
        {
            _iSkinID = (int)p[1];
        }
        else
        {
            _iSkinID = 0;
        }
        m_kButtonReturn = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButtonReturn.onClick.AddListener(onClickButtonReturn);

        m_kButton_BuyHero = m_kRcScript.Get("Button_UseHero").GetComponent<Button>();
        m_kButton_BuyHero.onClick.AddListener(onClickButtonBuyHero);

        m_kButton_BuySkin = m_kRcScript.Get("Button_BuySkin").GetComponent<Button>();
        m_kButton_BuySkin.onClick.AddListener(onClickButton_BuySkin);
        m_kButton_UseSkin = m_kRcScript.Get("Button_UseSkin").GetComponent<Button>();
        m_kButton_UseSkin.onClick.AddListener(onClickButton_UseSkin);

        EventLib.AddListener<int>(UserHelper_Event.ChangeRoleCharacterID, onEventCallBack_ChangeRoleCharacterID);
        EventLib.AddListener<int>(UserHelper_Event.RltChangeCharacterSkin, onEventCallBack_ChangeRoleCharacterSkinID);
        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacterSkin, onEventCallBack_RltUnLockCharacterID);
        EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacter, onEventCallBack_RltUnLockCharacter);

        m_kSpine_HeroPic = m_kRcScript.Get("Spine_HeroPic").GetComponent<SkeletonGraphic>();
        // Hidden until RefreshHeroSkinInfo assigns a skeleton, so no empty Spine graphic is shown.
        m_kSpine_HeroPic.gameObject.SetActive(false);

        m_kCustomScrollRect = m_kRcScript.Get("ScrollView_SkinList").GetComponent<CustomScrollRect>();
        m_kCustomScrollRect.onSelect = onClickButton_Select;
        m_kRoot_Price = m_kRcScript.Get("Root_Price").transform;
        DisplaySectList();
        OnClickSectMenu(-1);
    }

    /// <summary>
    /// After a hero unlock, rebuilds the frame list so the new hero moves into the unlocked group,
    /// then selects it; RefreshPlayerMenu does nothing if it is already selected.
    /// </summary>
    private void onEventCallBack_RltUnLockCharacter(int iCharacterConfigID, int iAssetID)
    {
        RefreshPlayer();
        RefreshPlayerMenu(iCharacterConfigID);
    }

    /// <summary>
    /// Opens the store popup for the focused skin's shop entry; skins with no shop mapping or a
    /// shop row that forbids unlocking are ignored.
    /// </summary>
    private void onClickButton_BuySkin()
    {
        var bCanUnLock = IsCanUnLock(m_kSelectSkinID);
        if (bCanUnLock == false)
        {
            return;
        }
        CSVHelper.SkinId_ShopId_HeroSkin.TryGetValue(m_kSelectSkinID, out var iShopID);
        UIManager.Instance.CreateUI<UISubMainStore_EnterBuy>(UI_LAYOUT.Normal, iShopID);
    }

    /// <summary>
    /// Sends a change request only when the selected hero already owns the focused skin; otherwise
    /// it falls back to the same purchase path as the buy button.
    /// </summary>
    private void onClickButton_UseSkin()
    {
        var bIsHaveSkin = IsHaveSkin(m_kSelectSkinID);
        if (bIsHaveSkin == false)
        {
            var bCanUnLock = IsCanUnLock(m_kSelectSkinID);
            if (bCanUnLock == false)
            {
                return;
            }
            CSVHelper.SkinId_ShopId_HeroSkin.TryGetValue(m_kSelectSkinID, out var iShopID);
            UIManager.Instance.CreateUI<UISubMainStore_EnterBuy>(UI_LAYOUT.Normal, iShopID);
        }
        else
        {
            new Client2GameServer_ReqChangeCharacterSkin_Sender
            {
                m_kMessage =
                {
                    CharID = m_iSelectedPlayer,
                    SkinID = m_kSelectSkinID
                }
            }.Send(NetHelper.GetGameServerSession);
        }
    }

    /// <summary>
    /// Handles a skin unlock: storing the skin in _iSkinID makes RefreshDetail's carousel rebuild
    /// focus it, and RefreshHeroSkinInfo then redraws the preview and buttons for it.
    /// </summary>
    private void onEventCallBack_RltUnLockCharacterID(int iSkinID, int iAssetID)
    {
        var kSkinInfo = Config_PlayerCharacterSkin.Instance.Get(iSkinID);
        if (kSkinInfo == null)
        {
            LoggerLib.Error($"配置缺失Config_PlayerCharacterSkin{iSkinID}");
            return;
        }
        _iSkinID = iSkinID;
        
        RefreshDetail();
        RefreshHeroSkinInfo(kSkinInfo);
    }

    /// <summary>
    /// A hero change is handled like a skin change, because both only require redrawing the skin
    /// the selected hero has in use.
    /// </summary>
    private void onEventCallBack_ChangeRoleCharacterID(int iCharacterID)
    {
        onEventCallBack_ChangeRoleCharacterSkinID(iCharacterID);
    }

    /// <summary>
    /// The event argument is ignored; the skin to show is always re-read from UserManager for
    /// m_iSelectedPlayer.
    /// </summary>
    private void onEventCallBack_ChangeRoleCharacterSkinID(int iCharacterSkinID)
    {
        var iSkinID = UserManager.Instance.GetCharacterCharSkinID(m_iSelectedPlayer);
        var kSkinInfo = Config_PlayerCharacterSkin.Instance.Get(iSkinID);
        if (kSkinInfo == null)
        {
            LoggerLib.Error($"配置缺失Config_PlayerCharacterSkin{iSkinID}");
            return;
        }
        RefreshHeroSkinInfo(kSkinInfo);
        if (m_bChanging)
        {
            // The skin's voice clip plays only while m_bChanging is true, and the flag is cleared
            // afterwards, so one change plays at most one clip.
            AudioManager.Instance.PlayAudioEffect(kSkinInfo.kAudio, 0);
        }

        m_bChanging = false;
    }

    /// <summary>
    /// For a locked hero, opens the hero's store entry and stops there. For an unlocked hero, it
    /// requests the hero change when UserHelper allows it, then also applies the focused skin if
    /// that skin differs from the one in use.
    /// </summary>
    private void onClickButtonBuyHero()
    {
        if (m_kPlayerDic.ContainsKey(m_iSelectedPlayer) == false)
        {
            return;
        }
        UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(m_iSelectedPlayer, out var kCharItem);
        if (kCharItem == null || kCharItem.IsUnLock == false)
        {
            var kShopInfo = CSVHelper.GetShop_Object(Config_PlayerCharacter.Instance, m_iSelectedPlayer);
            UIManager.Instance.CreateUI<UISubMainStore_EnterBuy>(UI_LAYOUT.Normal, kShopInfo.iID);
            return;
        }
        if (UserHelper.CheckChangeCharacterID(UserManager.Instance.m_kUserAsset, m_iSelectedPlayer))
        {
            new Client2GameServer_ReqChangeCharacterID_Sender
            {
                m_kMessage =
                {
                    CharacterID = m_iSelectedPlayer
                }
            }.Send(NetHelper.GetGameServerSession);
        }
        var useSkinID = UserManager.Instance.GetCharacterCharSkinID(m_iSelectedPlayer);
        if (m_kSelectSkinID != useSkinID)
        {
            onClickButton_UseSkin();
        }
        
    }

    /// <summary>
    /// 门派列表
    /// </summary>
    private void DisplaySectList()
    {
        // Each sect gets one pooled icon whose click handler captures that sect's config; the
        // handlers are removed in End before the icons are recycled.
        foreach (var kVars in Config_Sects.Instance.m_kAllObject.Values)
        {
            GameObject go = ObjectPool.Instance.Fetch("UISubHeroSectIconDis", "uiprefab");
            go.transform.SetParent(m_kRcScript.Get("Panel_Sect").transform, false);
            var reference = go.transform.GetComponent<ReferenceCollector>();
            reference.Get("Text_Name").GetComponent<Text>().text = kVars.kName;
            reference.Get("Button_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kVars.kFateIcon,"DynUI_Utility");
            reference.Get("Button_Icon").GetComponent<Button>().onClick.AddListener(() =>
            {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
                OnClickSectMenu(kVars.iID);
            });
            // Dictionary.Add throws on a repeated sect ID, so DisplaySectList must run only once
            // per Start.
            m_kSectDic.Add(kVars.iID, go);
        }
    }

    /// <summary>
    /// 选择门派
    /// </summary>
    /// <param name="id"></param>
    private void OnClickSectMenu(int id)
    {
        // Clicking the active sect again clears the filter. The sound plays only for a real
        // toggle, so the initial OnClickSectMenu(-1) from Start stays silent.
        if (m_iSelectedSet == id)
        {
            if (id != -1)
            {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03_1", 0);
            }
            id = -1;
        }

        m_iSelectedSet = id;

        foreach (KeyValuePair<int, GameObject> keyValuePair in m_kSectDic)
        {
            var refer = keyValuePair.Value.transform.GetComponent<ReferenceCollector>();
            refer.Get("Button_Icon").GetComponent<Image>().color = 
                keyValuePair.Key == m_iSelectedSet || m_iSelectedSet == -1 ?
                    Color.white : Color.gray;
            refer.Get("Text_Name").GetComponent<Text>().color = 
                keyValuePair.Key == m_iSelectedSet || m_iSelectedSet == -1 ? Color.white : Color.gray;
        }

        RefreshPlayer();

        // When the filter is cleared, the initial or current hero is reselected. When a sect is
        // chosen, -1 makes RefreshPlayerMenu select the first frame in that sect. Example: with
        // _iInitID = -1, clearing the filter selects UserManager.Instance.CharacterID.
        if (id == -1)
        {
            id = _iInitID != -1 ? _iInitID : UserManager.Instance.CharacterID;
        }
        else
        {
            id = -1;
        }

        RefreshPlayerMenu(id);
    }

    /// <summary>
    /// 主角列表
    /// </summary>
    private void RefreshPlayer()
    {
        // Frames go back to the pool with their click listeners removed, so a reused frame never
        // keeps a handler for an earlier hero.
        foreach (var item in m_kPlayerDic)
        {
            ObjectPool.Instance.Recycle(item.Value);
            item.Value.GetComponent<Button>().onClick.RemoveAllListeners();
        }

        m_kPlayerDic.Clear();

        //已解锁的显示在前面
        var orderDir = Config_PlayerCharacter.Instance.m_kAllObject.OrderBy(p =>
        {
            UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(p.Key, out var kCharItem);
            if (kCharItem != null && kCharItem.IsUnLock == true)
            {
                return -1;
            }
            return 1;
        });
        foreach (var keyValuePair in orderDir)
        {
            var kPlayerInfo = keyValuePair.Value;
            //系统配置除外
            if (keyValuePair.Key > 100000)
            {
                continue;
            }

            // Only heroes of the selected sect pass, unless the filter is -1.
            if (m_iSelectedSet != kPlayerInfo.iSect && m_iSelectedSet != -1)
            {
                continue;
            }


            GameObject go = ObjectPool.Instance.Fetch("Button_HeroPlayerFrame", "uiprefab");
            go.transform.SetParent(m_kRcScript.Get("Content_HeadPicRoot").transform, false);
            var reference = go.GetComponent<ReferenceCollector>();
            // The head icon uses the skin in use for an unlocked hero; otherwise, or when that
            // value is 0, it uses the first configured skin, and heroes with no skins are skipped.
            int useSkinID = 0;
            if (UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(keyValuePair.Key, out var kCharItem))
            {
                reference.Get("Image_UnLock").gameObject.SetActive(!kCharItem.IsUnLock);
                if (kCharItem.IsUnLock)
                {
                    useSkinID = kCharItem.UseSkinID;
                }
            }
            if (useSkinID == 0)
            {
                if (kPlayerInfo.kSkinList.Count <= 0)
                {
                    LoggerLib.Error($"配置错误 Config_PlayerCharacter{keyValuePair.Key}");
                    continue;
                }
                useSkinID = kPlayerInfo.kSkinList[0];
            }
            var characterAssetHeadIcon = UserHelper.GetCharacterRoleHeadIcon(useSkinID);
            var kCharacterHeadIconInfo = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(characterAssetHeadIcon);
            if (kCharacterHeadIconInfo == null)
            {
                LoggerLib.Error($"配置缺失 Config_PlayerCharacterAsset_HeadIcon: {characterAssetHeadIcon}"
                );
                continue;
            }
            reference.Get("Image_Player").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kCharacterHeadIconInfo.kAssetName, "DynUI_PlayerPic");
            // The hero currently in use gets the yellow background and the others get blue; child
            // 0 of either background marks the selected hero.
            bool chuzhan = kPlayerInfo.iID == UserManager.Instance.CharacterID;
            reference.Get("Image_HuangBG").SetActive(chuzhan);
            reference.Get("Image_LanBg").SetActive(!chuzhan);
            reference.Get("Image_HuangBG").transform.GetChild(0).gameObject.SetActive(kPlayerInfo.iID == m_iSelectedPlayer);
            reference.Get("Image_LanBg").transform.GetChild(0).gameObject.SetActive(kPlayerInfo.iID == m_iSelectedPlayer);
            go.GetComponent<Button>().onClick.AddListener(() => { OnClickPlayerMenu(kPlayerInfo.iID); });
            var fightBtn = reference.Get("Button_Fight").GetComponent<Button>();
            // The fight button is clickable only for an unlocked hero that is not already in use;
            // its label switches between the three states accordingly.
            bool isOpen = kCharItem != null && kCharItem.IsUnLock;
            fightBtn.interactable = isOpen && !chuzhan;
            fightBtn.GetComponent<CustomUIGrey>().isGray = !isOpen || chuzhan;
            fightBtn.GetComponentInChildren<Text>().text = isOpen ? (chuzhan ? "出战中" : "出战") : "未解锁";
            fightBtn.onClick.RemoveAllListeners();
            fightBtn.onClick.AddListener(() =>
            {
                // The lambda captures kCharItem from this iteration. If that record's UseSkinID is
                // 0, the base skin is also requested, and the base skin's ID is the hero's own ID.
                if (UserHelper.CheckChangeCharacterID(UserManager.Instance.m_kUserAsset, kPlayerInfo.iID))
                {
                    new Client2GameServer_ReqChangeCharacterID_Sender
                    {
                        m_kMessage =
                        {
                            CharacterID = kPlayerInfo.iID
                        }
                    }.Send(NetHelper.GetGameServerSession);

                    if (kCharItem.UseSkinID == 0)
                    {
                        new Client2GameServer_ReqChangeCharacterSkin_Sender
                        {
                            m_kMessage =
                            {
                                CharID = kPlayerInfo.iID,
                                SkinID = kPlayerInfo.iID
                            }
                        }.Send(NetHelper.GetGameServerSession);
                    }
                }
                // The frames are updated locally right away instead of waiting for the server's
                // change event.
                OnClickPlayerMenu(kPlayerInfo.iID);
                OnClickPlayerFightUp(kPlayerInfo.iID);
            });
            m_kPlayerDic.Add(kPlayerInfo.iID, go);
        }
        //回到首位
        m_kRcScript.Get("Scroll View_HeadPicRoot").GetComponent<ScrollRect>().normalizedPosition = new Vector2(0, 1);
    }

    /// <summary>
    /// Redraws the background and fight-button state of every frame as if iID were the hero in use,
    /// using the same rules as RefreshPlayer.
    /// </summary>
    private void OnClickPlayerFightUp(int iID)
    {
        foreach (var item in m_kPlayerDic)
        {
            UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(item.Key, out var kCharItem);
            var reference = item.Value.GetComponent<ReferenceCollector>();
            var chuzhan = iID == item.Key;
            reference.Get("Image_HuangBG").SetActive(chuzhan);
            reference.Get("Image_LanBg").SetActive(!chuzhan);
            var fightBtn = reference.Get("Button_Fight").GetComponent<Button>();
            bool isOpen = kCharItem != null && kCharItem.IsUnLock;
            fightBtn.interactable = isOpen && !chuzhan;
            fightBtn.GetComponent<CustomUIGrey>().isGray = !isOpen || chuzhan;
            fightBtn.GetComponentInChildren<Text>().text = isOpen ? (chuzhan ? "出战中" : "出战") : "未解锁";
        }
    }

    /// <summary>
    /// 选择主角
    /// </summary>
    /// <param name="id"></param>
    private void OnClickPlayerMenu(int id)
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0);
        RefreshPlayerMenu(id);
    }

    /// <summary>
    /// Reselecting the same real hero is a no-op, so the carousel is not rebuilt. With -1, the loop
    /// takes the first key it visits. An ID that has no frame in m_kPlayerDic is still kept and
    /// shown in the detail panel, with no frame highlighted.
    /// </summary>
    private void RefreshPlayerMenu(int id)
    {
        if (m_iSelectedPlayer == id && id != -1)
        {
            return;
        }

        m_iSelectedPlayer = id;

        //选中状态处理
        foreach (KeyValuePair<int, GameObject> keyValuePair in m_kPlayerDic)
        {
            if (m_iSelectedPlayer == -1)
            {
                m_iSelectedPlayer = keyValuePair.Key;
            }
            var refer = keyValuePair.Value.transform.GetComponent<ReferenceCollector>();
            refer.Get("Image_HuangBG").transform.GetChild(0).gameObject.SetActive(keyValuePair.Key == m_iSelectedPlayer);
            refer.Get("Image_LanBg").transform.GetChild(0).gameObject.SetActive(keyValuePair.Key == m_iSelectedPlayer);
        }

        // Still -1 only when m_kPlayerDic is empty, such as a sect with no listed heroes; the
        // detail area and the list are then hidden.
        if (m_iSelectedPlayer == -1)
        {
            m_kRcScript.Get("Panel_Middle").SetActive(false);
            m_kRcScript.Get("Spine_HeroPic").SetActive(false);
            m_kRcScript.Get("Image_HeadPic").SetActive(false);
            m_kRcScript.Get("Scroll View_HeadPicRoot").SetActive(false);
            return;
        }
        
        RefreshDetail();
    }

    /// <summary>
    /// Turns the areas that RefreshPlayerMenu may have hidden back on, fills the hero text and
    /// skill icon, and rebuilds the skin carousel.
    /// </summary>
    private void RefreshDetail()
    {
        m_kRcScript.Get("Panel_Middle").SetActive(true);
        m_kRcScript.Get("Spine_HeroPic").SetActive(true);
        m_kRcScript.Get("Image_HeadPic").SetActive(true);
        m_kRcScript.Get("Scroll View_HeadPicRoot").SetActive(true);

        var info = Config_PlayerCharacter.Instance.Get(m_iSelectedPlayer);
        m_kRcScript.Get("Text_HeroName").GetComponent<Text>().text = info.kName;
        m_kRcScript.Get("Text_SkillDisc").GetComponent<Text>().text = info.kHeroSkillDesc;
        m_kRcScript.Get("Image_HeroSkillPic").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(info.kHeroSkillIcon,"DynUI_PlayerPic");
        CreatHeroSkin(info);
    }

    /// <summary>
    /// Shows one skin's background text, image and Spine model, then sets the buttons and price
    /// from whether the selected hero is unlocked, owns this skin and uses it.
    /// </summary>
    private void RefreshHeroSkinInfo(Config_PlayerCharacterSkin_Object kObject)
    {
        m_kRcScript.Get("Text_HeroBK").GetComponent<Text>().text = kObject.kHeroBKDisc;
        m_kRcScript.Get("Image_HeroComment").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kObject.kModelHeroBK, "DynUI_PlayerPic");
        
        m_kSpine_HeroPic.gameObject.SetActive(true);
        m_kSpine_HeroPic.skeletonDataAsset = UILib.GetSkeletonDataAsset(kObject.kModel);
        m_kSpine_HeroPic.Initialize(true);

        var isHavaSkin = IsHaveSkin(kObject.iID);

        UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(m_iSelectedPlayer, out var kCharItem);
        var useSkinID = UserManager.Instance.GetCharacterCharSkinID(m_iSelectedPlayer);
        //需要解锁
        m_kButton_BuyHero.gameObject.SetActive((kCharItem == null || kCharItem.IsUnLock == false) && m_iSelectedPlayer == kObject.iID);
        //使用按钮
        m_kButton_UseSkin.interactable = !(useSkinID == kObject.iID);
        //使用
        m_kButton_UseSkin.transform.GetChild(0).gameObject.SetActive(isHavaSkin && !(useSkinID == kObject.iID));
        //已使用
        m_kButton_UseSkin.transform.GetChild(1).gameObject.SetActive(isHavaSkin && useSkinID == kObject.iID);
        // Child 2 appears for a skin that is not owned and is not the base skin, which covers the
        // case where the skin must be bought.
        m_kButton_UseSkin.transform.GetChild(2).gameObject.SetActive(!isHavaSkin && !(m_iSelectedPlayer == kObject.iID));

        
        
        // Shows the hero's price when the hero is locked, the skin's price when a non-base skin is
        // not owned, and no price otherwise.
        if (m_kButton_BuyHero.gameObject.activeSelf)
        {
            if (CSVHelper.SkinId_ShopId_Hero.TryGetValue(m_iSelectedPlayer, out var iShopID) == false)
            {
                LoggerLib.Error($"不存在的侠客ID:{m_iSelectedPlayer}");
                return;
            }
            
            var kConfigInfo = Config_Shop.Instance.Get(iShopID);
            SetPrice(kConfigInfo);
        }
        else
        {
            if (isHavaSkin == false)
            {
                if (CSVHelper.SkinId_ShopId_HeroSkin.TryGetValue(kObject.iID, out var iShopID) == false)
                {
                    LoggerLib.Error($"不存在的皮肤ID:{kObject.iID}");
                    return;
                }
                var kConfigInfo = Config_Shop.Instance.Get(iShopID);
                SetPrice(kConfigInfo);
            }
            else
            {
                m_kRoot_Price.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The price root is cleared each time. With no unlock price it stays empty, and with a
    /// discount the discount entries are shown in place of the unlock price.
    /// </summary>
    private void SetPrice(Config_Shop_Object kConfigInfo)
    {
        
        m_kRoot_Price.gameObject.SetActive(true);
        UIManager.ClearChildren(m_kRoot_Price.gameObject);
        if (kConfigInfo.kUnLockPrice == null)
        {
            return;
        }
        if (kConfigInfo.kDiscount == null)
        {
            RefreshPrice(kConfigInfo.kUnLockPrice, null);
            return;
        }
        RefreshPrice(kConfigInfo.kDiscount, kConfigInfo.kUnLockPrice);
        
    }

    /// <summary>
    /// Adds one pooled price widget per entry; the key is an asset config ID for the icon and the
    /// value is the amount shown.
    /// </summary>
    private void RefreshPrice(Dictionary<int,int> kDiscount, Dictionary<int,int> kUnLockPrice)
    {
        foreach (var keyValuePair in kDiscount)
        {
            int iAssetConfigID = keyValuePair.Key;
            int iCount = keyValuePair.Value;
            GameObject go = ObjectPool.Instance.Fetch("UISubMainStore_Commodity_Price", "UIPrefab");
            go.transform.SetParent(m_kRoot_Price, false);

            var reference = go.GetComponent<ReferenceCollector>();
            UILib.SetAssetItemIcon(reference.Get("Image_Icon").GetComponent<Image>(), iAssetConfigID);
            var orignalPrice = 0;
            reference.Get("Text_OldPrice").SetActive(orignalPrice != 0);
            reference.Get("Text_NowPrice").GetComponent<Text>().text =iCount.ToString();
        }
        
    }

    /// <summary>
    /// Returns false, and logs, when the skin has no shop mapping; otherwise it returns the shop
    /// row's bCanUnLock flag.
    /// </summary>
    private static bool IsCanUnLock(int iSkinID)
    {
        if (CSVHelper.SkinId_ShopId_HeroSkin.TryGetValue(iSkinID, out var iShopID) == false)
        {
            LoggerLib.Error($"不存在的皮肤ID:{iSkinID}");
            return false;
        }
        var bCanUnLock = Config_Shop.Instance.Get(iShopID).bCanUnLock;
        return bCanUnLock;
    }

    /// <summary>
    /// 当前玩家是否拥有某皮肤
    /// </summary>
    /// <param name="iSkinID"></param>
    /// <returns></returns>
    private bool IsHaveSkin(int iSkinID)
    {
        UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(m_iSelectedPlayer, out var kCharItem);
        var isHavaSkin = false;
        if (kCharItem == null)
        {
            isHavaSkin = false;
        }
        else
        {
            isHavaSkin = kCharItem.SkinList.Contains(iSkinID);
        }
        return isHavaSkin;
    }

    /// <summary>
    /// The base skin, whose ID equals the hero ID, is always listed. Other skins need a shop row,
    /// and if that row forbids unlocking they are listed only when already owned. An empty or null
    /// skin list logs and returns before _iSkinID is reset.
    /// </summary>
    private void CreatHeroSkin(Config_PlayerCharacter_Object info)
    {
        //选择新的时候销毁之前UI
        for (int i = 0; i < m_kUISubMainHeroSkinList.Count; i++)
        {
            m_kUISubMainHeroSkinList[i].End();
        }
        m_kUISubMainHeroSkinList.Clear();
        if ((info.kSkinList == null) || (info.kSkinList.Count == 0))
        {
            LoggerLib.Error("数据错误");
            return;
        }

        UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterItemMap.TryGetValue(m_iSelectedPlayer,
                                                                                           out var kCharItem);
        var iIndex = 0;
        // The one-shot _iSkinID from Start or an unlock event takes priority over the skin in use.
        var iUseSkinID = _iSkinID != 0 ? _iSkinID : UserManager.Instance.GetCharacterCharSkinID(m_iSelectedPlayer);
        for (var i = 0; i < info.kSkinList.Count; i++)
        {
            //不是本源的要检查
            if (info.kSkinList[i] != m_iSelectedPlayer)
            {
                CSVHelper.SkinId_ShopId_HeroSkin.TryGetValue(info.kSkinList[i], out var iShopID);
                var kShopItem = Config_Shop.Instance.Get(iShopID);
                if (kShopItem == null)
                {
                    LoggerLib.Error($"数据错误 iShopID:{iShopID}");
                    continue;
                }
                if (kShopItem.bCanUnLock == false)
                {
                    if (kCharItem == null || kCharItem.SkinList.Contains(info.kSkinList[i]) == false)
                    {
                        continue;
                    }
                }
            }

            // iIndex is the position among the skins actually created, not the position in
            // kSkinList. It stays 0 when the skin in use is not found.
            if (iUseSkinID == info.kSkinList[i])
            {
                // Example: kSkinList = [A, B, C], B is skipped and C is in use, so the created
                // items are A and C and iIndex = 1.
                iIndex = m_kUISubMainHeroSkinList.Count;
            }
            
            var skin = new UISubMainHero_Skin(Config_PlayerCharacterSkin.Instance.Get(info.kSkinList[i]), m_kUISubMainHeroSkinList.Count,
                                              m_kCustomScrollRect.SetFocusItem);
            skin.Creator("UISubMainHero_Skin");
            skin.Start(m_kRcScript.Get("Content_Skin"));
            m_kUISubMainHeroSkinList.Add(skin);
        }
        // Moves the "empty" child after the new skin items so it stays at the end of the content.
        m_kRcScript.Get("Content_Skin").transform.Find("empty").SetAsLastSibling();
        // The focus call is queued through UtilsLib.InvokeDelay instead of run right away; the
        // lambda captures iIndex as computed above.
        UtilsLib.InvokeDelay(() =>
        {
            m_kCustomScrollRect.SetFocusItem(iIndex);
        });
        _iSkinID = 0;
    }

    /// <summary>
    /// Indexes outside the current carousel list are ignored; a valid index sets the focused skin
    /// for the buy and use buttons and redraws the preview.
    /// </summary>
    private void onClickButton_Select(int index)
    {
        if (index < 0 || index >= m_kUISubMainHeroSkinList.Count)
        {
            return;
        }

        var item = m_kUISubMainHeroSkinList[index];

        m_kSelectSkinID = item.m_kConfig_CharacterSkin.iID;

        RefreshHeroSkinInfo(item.m_kConfig_CharacterSkin);
    }

    public override void Update(float dt)
    {
        base.Update(dt);

    }

    /// <summary>
    /// Undoes everything Start set up: event and button listeners, the scroll callback, the skin
    /// sub-panels, and the pooled sect and hero objects, before base.End runs.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacterSkin,onEventCallBack_RltUnLockCharacterID);
        EventLib.RemoveListener<int>(UserHelper_Event.RltChangeCharacterSkin, onEventCallBack_ChangeRoleCharacterSkinID);
        EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleCharacterID, onEventCallBack_ChangeRoleCharacterID);
        EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacter, onEventCallBack_RltUnLockCharacter);
        
        m_kButton_BuyHero.onClick.RemoveListener(onClickButtonBuyHero);
        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        
        m_kButton_BuySkin.onClick.RemoveListener(onClickButton_BuySkin);
        m_kButton_UseSkin.onClick.RemoveListener(onClickButton_UseSkin);
        m_kCustomScrollRect.onSelect = null;
        for (var i = 0; i < m_kUISubMainHeroSkinList.Count; i++)
        {
            m_kUISubMainHeroSkinList[i].End();
        }
        m_kUISubMainHeroSkinList.Clear();
        foreach (KeyValuePair<int, GameObject> keyValuePair in m_kSectDic)
        {
            var refer = keyValuePair.Value.transform.GetComponent<ReferenceCollector>();
            refer.Get("Button_Icon").GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(keyValuePair.Value);
        }

        m_kSectDic.Clear();

        foreach (var item in m_kPlayerDic)
        {
            ObjectPool.Instance.Recycle(item.Value);
            item.Value.GetComponent<Button>().onClick.RemoveAllListeners();
        }

        m_kPlayerDic.Clear();
        
        base.End();
    }

    /// <summary>
    /// Closing the panel goes through End, so all cleanup happens in one place.
    /// </summary>
    private void onClickButtonReturn()
    {
        End();
    }
}
