/*
 * Builds a profile-editing screen with three tabs: rename, head icon and head frame. Start wires
 * the buttons and the event-bus listeners, paints the equipped icon and frame, and opens the tab
 * chosen by p[0]. onClickButtonSect then shows one panel and rebuilds its grid of pooled toggles
 * from config. The highlighted entry lives in m_iSelect*ID and m_kCurrentSelcet*, and the use
 * buttons either send a change request or, for unowned items, open the store and close this
 * screen. Server confirmations come back through EventLib to repaint the previews, and End must
 * undo every listener and return every pooled toggle.
 */
using AutoGen;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Screen object driven by UIBase's Start/Update/End cycle; all state below is valid only between
/// Start and End.
/// </summary>
public class UIChangeInformation : UIBase
{
    /// <summary> The first tab, passed as Start's p[0]: 1 head icons, 2 frames, anything else rename. </summary>
    public enum SelectType { EditName = 0, EditHeadPicMaski = 1, EditFace = 2 }

    /// <summary>
    /// Frame toggles now on screen, keyed by frame ID; refilled by RefreshFrameItems, recycled
    /// there and in End, and searched by MainStorSkipFrame.
    /// </summary>
    private Dictionary<int, GameObject> m_kToggleFrameDic = new Dictionary<int, GameObject>();
    /// <summary>
    /// Head-icon toggles now on screen, keyed by icon ID, with the same lifecycle as the frame
    /// dictionary.
    /// </summary>
    private Dictionary<int, GameObject> m_kToggleHeadPicDic = new Dictionary<int, GameObject>();

    public override void Start(params object[] p)
    {
        base.Start(p);
        // Unboxing cast, so p must hold at least one element and p[0] must be a boxed int, or
        // Start throws here.
        m_iPlanelNum = (int)p[0];
        m_kButtonReturn = m_kRcScript.Get("Button_Return");
        m_kButtonReturn.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);

        m_kButtonPlayerName = m_kRcScript.Get("Button_PlayerName");
        // Each tab lambda passes its button's GameObject name, which onClickButtonSect matches
        // against the children of Panel_Sect.
        m_kButtonPlayerName.GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
            onClickButtonSect(m_kButtonPlayerName.name);
        });
        m_kButtonHeadPic = m_kRcScript.Get("Button_HeadPic");
        m_kButtonHeadPic.GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
            onClickButtonSect(m_kButtonHeadPic.name);
        });
        m_kButtonHeadFrame = m_kRcScript.Get("Button_HeadFrame");
        m_kButtonHeadFrame.GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
            onClickButtonSect(m_kButtonHeadFrame.name);
        });

        m_kButtonUseName = m_kRcScript.Get("Button_UseName");
        m_kButtonUseName.GetComponent<Button>().onClick.AddListener(onClickButtonUseName);

        m_kButtonUseFrame = m_kRcScript.Get("Button_UseFrame").GetComponent<Button>();
        m_kButtonUseFrame.onClick.AddListener(onClickButtonUseFrame);

        m_kButtonUseHeadPic = m_kRcScript.Get("Button_UseHeadPicture");
        m_kButtonUseHeadPic.GetComponent<Button>().onClick.AddListener(onClickButtonUseHeadPicture);


        // Every listener added here is removed in End with the same delegate; without that,
        // EventLib would keep calling into a closed screen.
        Common.EventLib.AddListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        Common.EventLib.AddListener<int>(UserHelper_Event.ChangeRoleFrameID, onEventCallBack_ChangeRoleFrameID);
        Common.EventLib.AddListener<int>(UserHelper_Event.ChangeRoleHeadIconID, onEventCallBack_ChangeRoleHeadIconID);
        Common.EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacterHeadIconID, onEventCallBack_RltUnLockCharacterHeadIconID);
        Common.EventLib.AddListener<int, int>(UIMainStore_Event.RltUnLockCharacterFrameID, onEventCallBack_RltUnLockCharacterFrameID);

        


        // Both previews are painted before the tab is chosen, so the header shows the equipped
        // icon and frame whichever tab opens.
        RefreshHeadPic(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterHeadIconID);
        RefreshFrame(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterFrameID);

        // Example: p[0] = 2 opens the frame tab; 0, 3 or any other value opens the rename tab.
        if (m_iPlanelNum == 1)
        {
            onClickButtonSect(m_kButtonHeadPic.name);
        }
        else if (m_iPlanelNum == 2)
        {
            onClickButtonSect(m_kButtonHeadFrame.name);
        }
        else
        {
            onClickButtonSect(m_kButtonPlayerName.name);
        }
    }

    /// <summary>
    /// When the store reports an unlock for the frame still highlighted here, the use handler is
    /// run again so the player does not have to press use a second time.
    /// </summary>
    private void onEventCallBack_RltUnLockCharacterFrameID(int iFrameID, int arg2)
    {
        if (m_iSelectFrameID ==  iFrameID)
        {
            onClickButtonUseFrame();
        }
    }

    /// <summary>
    /// Same as the frame unlock handler, for the highlighted head icon.
    /// </summary>
    private void onEventCallBack_RltUnLockCharacterHeadIconID(int iHeadIconID, int arg2)
    {
        if (m_iSelectHeadPicID == iHeadIconID)
        {
            onClickButtonUseHeadPicture();
        }
    }
    /// <summary>
    /// Moves the highlight to an existing frame toggle; if the ID has no toggle (grid not built or
    /// entry filtered out) nothing happens. Expects m_kCurrentSelcetFrame to have been set by an
    /// earlier RefreshFrameItems.
    /// </summary>
    public void MainStorSkipFrame(int iFrameID)
    {
        GameObject kToggole;
        if(m_kToggleFrameDic.TryGetValue(iFrameID,out kToggole))
        {
            m_iSelectFrameID = iFrameID;
            m_kCurrentSelcetFrame.SetActive(false);
            m_kCurrentSelcetFrame = kToggole.GetComponent<ReferenceCollector>().Get("Image_Select");
            m_kCurrentSelcetFrame.SetActive(true);
            // The flag is true only when this frame is the equipped one, which decides between the
            // in-use and use button states.
            SelectFrame(m_iSelectFrameID, UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterFrameID == m_iSelectFrameID );

        }
    }

    public void MainStorSkipHeadPic(int iHeadPic)
    {
        GameObject kToggole;
        if (m_kToggleHeadPicDic.TryGetValue(iHeadPic, out kToggole))
        {
            m_iSelectHeadPicID = iHeadPic;
            m_kCurrentSelcet.SetActive(false);
            m_kCurrentSelcet = kToggole.GetComponent<ReferenceCollector>().Get("Image_Select");
            m_kCurrentSelcet.SetActive(true);
            SelectHeadPic(m_iSelectHeadPicID, UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterHeadIconID == m_iSelectHeadPicID);

        }
    }

    /// <summary>
    /// Unknown icon IDs return before any UI change. A match with the highlight locks the use
    /// button. The grid is then rebuilt, which also resets the selection to the newly equipped
    /// icon.
    /// </summary>
    private void onEventCallBack_ChangeRoleHeadIconID(int iHeadIconID)
    {
        if(!RefreshHeadPic(iHeadIconID))
        {
            return;
        }

        if (iHeadIconID == m_iSelectHeadPicID)
        {
            m_kButtonUseHeadPic.GetComponent<Button>().interactable = false;
            m_kButtonUseHeadPic.transform.GetChild(0).GetComponent<Text>().text = "使用中";
        }

        RefreshHeadPicItems();
    }

    /// <summary>
    /// Returns false when the icon has no config row or no asset name; otherwise sets both the
    /// header image and the tab preview so they agree.
    /// </summary>
    private bool RefreshHeadPic(int iHeadIconID)
    {
        var kData = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(iHeadIconID);
        if (kData == null || kData.kAssetName == null)
        {
            return false;
        }
        Sprite kSprite = UIManager.Instance.GetImageSprite(kData.kAssetName, "DynUI_PlayerPic");
        m_kRcScript.Get("Image_HeadPic").GetComponent<Image>().sprite = kSprite;
        m_kRcScript.Get("Image_HeadPicture").GetComponent<Image>().sprite = kSprite;
        return true;
    }

    /// <summary>
    /// Frame counterpart of RefreshHeadPic: it writes both Image_Frame and Image_HeadFrame, or
    /// returns false on a missing row or asset name.
    /// </summary>
    private bool RefreshFrame(int iRoleFrameID)
    {
        var kData = Config_PlayerCharacterAsset_Frame.Instance.Get(iRoleFrameID);
        if (kData == null || kData.kAssetName == null)
        {
            return false;
        }
        Sprite kSprite = UIManager.Instance.GetImageSprite(kData.kAssetName, "DynUI_PlayerPic");
        m_kRcScript.Get("Image_Frame").GetComponent<Image>().sprite = kSprite;
        m_kRcScript.Get("Image_HeadFrame").GetComponent<Image>().sprite = kSprite;
        return true;
    }

    /// <summary>
    /// Frame counterpart of the head-icon confirmation: it repaints, locks the button if the frame
    /// is highlighted, and rebuilds the grid.
    /// </summary>
    private void onEventCallBack_ChangeRoleFrameID(int iRoleFrameID)
    {
        if(!RefreshFrame(iRoleFrameID))
        {
            return;
        }

        if(iRoleFrameID == m_iSelectFrameID)
        {
            m_kButtonUseFrame.interactable = false;
            m_kButtonUseFrame.transform.GetChild(0).GetComponent<Text>().text = "使用中";
        }

        RefreshFrameItems();
    }
    /// <summary>
    /// A confirmed rename closes the screen; the new name itself is not used here.
    /// </summary>
    private void onEventCallBack_ChangeRoleName(string kNewRoleName)
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Tears down in reverse of Start: button listeners, then EventLib listeners, then pooled
    /// toggles, and base.End last. Return and UseName drop only their own handler, while the other
    /// buttons drop all handlers.
    /// </summary>
    public override void End()
    {
        m_kButtonPlayerName.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButtonHeadPic.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButtonHeadFrame.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButtonReturn.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        m_kButtonUseName.GetComponent<Button>().onClick.RemoveListener(onClickButtonUseName);
        m_kButtonUseHeadPic.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButtonUseFrame.onClick.RemoveAllListeners();

        Common.EventLib.RemoveListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        Common.EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleFrameID, onEventCallBack_ChangeRoleFrameID);
        Common.EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleHeadIconID, onEventCallBack_ChangeRoleHeadIconID);
        Common.EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacterHeadIconID, onEventCallBack_RltUnLockCharacterHeadIconID);
        Common.EventLib.RemoveListener<int, int>(UIMainStore_Event.RltUnLockCharacterFrameID, onEventCallBack_RltUnLockCharacterFrameID);

        // Toggle click handlers are stripped before recycling so a reused pooled object does not
        // call back into this instance; Clear comes after the loop because changing a dictionary
        // while enumerating it throws.
        foreach (var it in m_kToggleFrameDic)
        {
            it.Value.GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(it.Value);
        }

        m_kToggleFrameDic.Clear();

        foreach (var it in m_kToggleHeadPicDic)
        {
            it.Value.GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(it.Value);
        }

        m_kToggleHeadPicDic.Clear();


        base.End();
    }

    /// <summary>
    /// Before closing, the player-information screen is refreshed if it is still alive, so it picks
    /// up any changed name, icon or frame.
    /// </summary>
    private void onClickButtonReturn()
    {
        var ui = UIManager.Instance.GetSingleUI<UIPlayerInformation>();
        if (ui != null && !ui.m_bDestory)
        {
            ui.RefreshInit();
        }
        End();
    }

    /// <summary>
    /// Runs three gates in order: the ID must exist in frame config, the player must own it, and
    /// UserHelper must accept it. Only then is a request sent; the result arrives later through the
    /// ChangeRoleFrameID event.
    /// </summary>
    private void onClickButtonUseFrame()
    {
        if(!Config_PlayerCharacterAsset_Frame.Instance.m_kAllObject.ContainsKey(m_iSelectFrameID))
        {
            return;
        }
        if (!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterFrameList.Contains(m_iSelectFrameID))
        {
            // An unowned frame opens the store on its head-frame page and closes both the
            // information screen and this one; the return matters because End has already torn
            // this screen down.
            UIManager.Instance.CreateUI<UIMainStore>(UI_LAYOUT.Normal, UIMainStore.LeftOption.HEADFRAME);
            UIPlayerInformation kUI = UIManager.Instance.GetSingleUI<UIPlayerInformation>();
            if (kUI != null)
            {
                kUI.End();
            }
            End();
            return;
        }

        if(!UserHelper.CheckCharacterFrameID(UserManager.Instance.m_kUserAsset, m_iSelectFrameID))
        {
            return;
        }


        // The request carries only the frame ID; the equipped frame changes on the server's reply.
        var kPacket = new Client2GameServer_ReqChangeCharacterFrameID_Sender();
        kPacket.m_kMessage.CharacterFrameID = m_iSelectFrameID;
        kPacket.Send(NetHelper.GetGameServerSession);
    }

    /// <summary>
    /// Head-icon version of the use handler, with the same three gates, store redirect and request.
    /// </summary>
    private void onClickButtonUseHeadPicture()
    {
        if (!Config_PlayerCharacterAsset_HeadIcon.Instance.m_kAllObject.ContainsKey(m_iSelectHeadPicID))
        {
            return;
        }
        if (!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterHeadIconList.Contains(m_iSelectHeadPicID))
        {
            UIManager.Instance.CreateUI<UIMainStore>(UI_LAYOUT.Normal, UIMainStore.LeftOption.HEADICON);
            UIPlayerInformation kUI = UIManager.Instance.GetSingleUI<UIPlayerInformation>();
            if (kUI != null)
            {
                kUI.End();
            }
            End();
            return;
        }

        if (!UserHelper.CheckCharacterHeadIconID(UserManager.Instance.m_kUserAsset, m_iSelectHeadPicID))
        {
            return;
        }


        var kPacket = new Client2GameServer_ReqChangeCharacterHeadIconID_Sender();
        kPacket.m_kMessage.CharacterHeadIconID = m_iSelectHeadPicID;
        kPacket.Send(NetHelper.GetGameServerSession);
    }
    private void onClickButtonUseName()
    {
        // Reads the text straight from the input field each time; nothing is cached.
        string kStrNewName = m_kRcScript.Get("InputField").transform.GetComponent<InputField>().text;
        //名字类型不对
        if (!UserHelper.CheckIsNameType(kStrNewName, 4, 12))
        {
            LogTipsManager.Instance.AddTipsContent("只能由4-12个字母、数字或中文字符(一个中文长度为2)组成");
            return;
        }
        //玉符不足
        if (!AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iYuFu, 100L, true))
        {
            LogTipsManager.Instance.AddTipsContent("资源不足，需要花费 100 玉符");
            return;
        }

        if (MaskedWordHelper.IsMaskedWord(kStrNewName))
        {
            LogTipsManager.Instance.AddTipsContent("玩家名称非法");
            return;
        }


        // The checks above run in order: name format (4–12 length, a Chinese character counting as
        // 2, as the tip says), a 100 YuFu balance, then the masked-word filter. IsFree false marks
        // this as the paid rename, and success closes the screen through the ChangeRoleName event.
        var kPacket = new Client2GameServer_ReqChangeRoleName_Sender();
        kPacket.m_kMessage.RoleName = kStrNewName;
        kPacket.m_kMessage.IsFree = false;
        kPacket.Send(NetHelper.GetGameServerSession);
    }


    /// <summary>
    /// Each child of Panel_Sect is a tab button whose first child is its highlight, which is
    /// switched on only for the matching name. Example: the HeadFrame button's name shows the frame
    /// panel and rebuilds its grid, and hides the head and name panels. Every tab switch therefore
    /// resets the selection to what is equipped.
    /// </summary>
    private void onClickButtonSect(string panelName)
    {
        GameObject kGO = m_kRcScript.Get("Panel_Sect");
        for (int i = 0; i < kGO.transform.childCount; i++)
        {
            if (kGO.transform.GetChild(i).name == panelName)
            {
                kGO.transform.GetChild(i).GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                kGO.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
        }
        RefreshPanel_Frame(panelName == m_kButtonHeadFrame.name);
        RefreshPanel_Head(panelName == m_kButtonHeadPic.name);
        m_kRcScript.Get("Panel_SetPlayerName").SetActive(panelName == m_kButtonPlayerName.name);
    }

    /// <summary>
    /// After the rebuild, m_iSelectHeadPicID equals the equipped icon, so passing true shows the
    /// button as in use.
    /// </summary>
    void RefreshPanel_Head(bool bIsActive)
    {
        m_kRcScript.Get("Panel_SetHeadPicture").SetActive(bIsActive);
        if (bIsActive)
        {
            RefreshHeadPicItems();
            SelectHeadPic(m_iSelectHeadPicID, true);
        }
    }

    /// <summary>
    /// Same as RefreshPanel_Head, for the frame panel.
    /// </summary>
    void RefreshPanel_Frame(bool bIsActive)
    {
        m_kRcScript.Get("Panel_SetHeadFrame").SetActive(bIsActive);
        if (bIsActive)
        {
            RefreshFrameItems();
            SelectFrame(m_iSelectFrameID, true);
        }
    }

    /// <summary>
    /// Resets the selection to the equipped frame and builds an owned-ID lookup. CharacterFrameList
    /// must hold no duplicates, because ToDictionary throws on a repeated key.
    /// </summary>
    private void RefreshFrameItems()
    {
        m_iSelectFrameID = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterFrameID;
        var kFrameDic = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterFrameList.ToDictionary(v => v); ;

        // Old toggles go back to the pool before new ones are fetched, so the grid never holds two
        // copies.
        foreach (var it in m_kToggleFrameDic)
        {
            it.Value.GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(it.Value);
        }

        m_kToggleFrameDic.Clear();

        var FrameLayoutGroup = m_kRcScript.Get("FrameLayoutGroup");

        // Filter rules: IDs above 1000000 are skipped, and ID 0 is always shown and counted as
        // available without a shop lookup. Any other ID needs a shop row; if the skin has no
        // mapping, TryGetValue leaves iShop at 0 and that ID is looked up. A missing row logs and
        // skips the frame, and an unowned frame whose row has bCanUnLock false is hidden.
        foreach (var objectIt in Config_PlayerCharacterAsset_Frame.Instance.m_kAllObject)
        {
            if (objectIt.Key > 1000000)
            {
                continue;
            }
            bool bIsHave = kFrameDic.ContainsKey(objectIt.Key);
            if (objectIt.Key != 0)
            {
                int iShop;
                CSVHelper.SkinId_ShopId_HeadFrame.TryGetValue(objectIt.Key, out iShop);

                var kShopData = Config_Shop.Instance.Get(iShop);
                if (kShopData == null)
                {
                    Common.LoggerLib.Error("数据错误 iShopID:" + iShop.ToString());
                    continue;
                }
                else
                {
                    if (!bIsHave)
                    {
                        if (!kShopData.bCanUnLock)
                        {
                            continue;
                        }
                    }
                }
            }

            // SetParent with worldPositionStays false keeps the prefab's local layout under the
            // layout group.
            GameObject toggleTab = ObjectPool.Instance.Fetch("UISubChangeInformation_Item_ToggleFrame", "uiprefab");
            toggleTab.transform.SetParent(FrameLayoutGroup.transform, false);

            ReferenceCollector subRC = toggleTab.GetComponent<ReferenceCollector>();

            // m_iSelectFrameID was just set to the equipped frame, so only the equipped toggle
            // starts highlighted.
            bool bIsUsing = objectIt.Key == m_iSelectFrameID;

            // The lock overlay shows only for unowned non-zero IDs, matching the zero exception in
            // the filter.
            subRC.Get("Image_UnLock").SetActive(!bIsHave && objectIt.Key != 0);
            subRC.Get("Image_Select").SetActive(bIsUsing);
            subRC.Get("Background").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(objectIt.Value.kAssetName, "DynUI_PlayerPic");
            subRC.Get("Image_Using").SetActive(bIsUsing);

            Button kButton = toggleTab.GetComponent<Button>();
            if (bIsUsing)
            {
                m_iSelectFrameID = objectIt.Key;
                // The highlight reference is set only if the equipped frame made it through the
                // filter.
                m_kCurrentSelcetFrame = subRC.Get("Image_Select");
            }

            // The closure captures this item's subRC, key and bIsUsing; bIsUsing is fixed at build
            // time. Clicking the already highlighted item returns early, and any other click moves
            // the highlight and updates the preview and button.
            kButton.onClick.AddListener(() =>
            {
                if (m_kCurrentSelcetFrame == subRC.Get("Image_Select"))
                {
                    return;
                }
                if (m_kCurrentSelcetFrame != null)
                {
                    m_kCurrentSelcetFrame.SetActive(false);
                }

                m_kCurrentSelcetFrame = subRC.Get("Image_Select");
                m_kCurrentSelcetFrame.SetActive(true);

                SelectFrame(objectIt.Key, bIsUsing);
            });
            m_kToggleFrameDic.Add(objectIt.Key, toggleTab);
        }
    }

    /// <summary>
    /// Stores the selection before validating, so an unknown ID still changes m_iSelectFrameID but
    /// leaves the preview and button untouched. Only the tab preview Image_Frame changes, while the
    /// header keeps the equipped frame.
    /// </summary>
    private void SelectFrame(int iFrameID, bool isUsing)
    {
        m_iSelectFrameID = iFrameID;
        var kSelectData = Config_PlayerCharacterAsset_Frame.Instance.Get(m_iSelectFrameID);
        if (kSelectData == null)
        {
            return;
        }

        Sprite kSprite = UIManager.Instance.GetImageSprite(kSelectData.kAssetName, "DynUI_PlayerPic");
        m_kRcScript.Get("Image_Frame").GetComponent<Image>().sprite = kSprite;

        m_kRcScript.Get("Text_FrameName").GetComponent<Text>().text = kSelectData.kName;

        // Button states: an unowned non-zero frame gets "获取" (obtain) and stays clickable, leading
        // to the store; an owned one is locked as "使用中" if equipped, else "使用" (use).
        if (!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterFrameList.Contains(m_iSelectFrameID) && iFrameID != 0)
        {
            m_kButtonUseFrame.interactable = true;
            m_kButtonUseFrame.transform.GetChild(0).GetComponent<Text>().text = "获取";
            return;
        }

        if (isUsing)
        {
            m_kButtonUseFrame.interactable = false;
            m_kButtonUseFrame.transform.GetChild(0).GetComponent<Text>().text = "使用中";

        }
        else
        {
            m_kButtonUseFrame.interactable = true;
            m_kButtonUseFrame.transform.GetChild(0).GetComponent<Text>().text = "使用";
        }
    }

    /// <summary>
    /// Head-icon twin of RefreshFrameItems. It cuts off at IDs above 100000 rather than 1000000,
    /// uses its own shop mapping, and reuses the same toggle prefab.
    /// </summary>
    private void RefreshHeadPicItems()
    {
        m_iSelectHeadPicID = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterHeadIconID;
        // The same no-duplicates requirement as the frame list applies, because of ToDictionary.
        var kHeadPictureDic = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterHeadIconList.ToDictionary(v => v); ;
        
        foreach (var it in m_kToggleHeadPicDic)
        {
            it.Value.GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(it.Value);
        }

        m_kToggleHeadPicDic.Clear();

        var HeadPictureLayoutGroup = m_kRcScript.Get("HeadPictureLayoutGroup");

        foreach (var objectIt in Config_PlayerCharacterAsset_HeadIcon.Instance.m_kAllObject)
        {
            if (objectIt.Key > 100000)
            {
                continue;
            }

            bool bIsHave = kHeadPictureDic.ContainsKey(objectIt.Key);
            // Same zero exception and shop-row rules as the frame filter.
            if (objectIt.Key != 0)
            {
                int iShop;
                CSVHelper.SkinId_ShopId_HeadIcon.TryGetValue(objectIt.Key, out iShop);
                var kShopData = Config_Shop.Instance.Get(iShop);
                if(kShopData == null)
                {
                    Common.LoggerLib.Error("数据错误 iShopID:" + iShop.ToString());
                    continue;
                }
                else
                {
                    if (!bIsHave)
                    {
                        if(!kShopData.bCanUnLock)
                        {
                            continue;
                        }
                    }

                }
            }

            GameObject toggleTab = ObjectPool.Instance.Fetch("UISubChangeInformation_Item_ToggleFrame", "uiprefab");
            toggleTab.transform.SetParent(HeadPictureLayoutGroup.transform, false);

            ReferenceCollector subRC = toggleTab.GetComponent<ReferenceCollector>();

            bool bIsUsing = objectIt.Key == m_iSelectHeadPicID;

            Button kButton = toggleTab.GetComponent<Button>();

            subRC.Get("Image_UnLock").SetActive(!bIsHave && objectIt.Key != 0);
            subRC.Get("Image_Select").SetActive(bIsUsing);
            subRC.Get("Background").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(objectIt.Value.kAssetName, "DynUI_PlayerPic");
            subRC.Get("Image_Using").SetActive(bIsUsing);

            if (bIsUsing)
            {
                // Set only when the equipped icon is among the built toggles.
                m_kCurrentSelcet = subRC.Get("Image_Select");
                m_iSelectHeadPicID = objectIt.Key;
            }
            
            // The captured values and the early return behave as in the frame toggle handler.
            kButton.onClick.AddListener(() =>
            {
                if(m_kCurrentSelcet == subRC.Get("Image_Select"))
                {
                    return;
                }
                if(m_kCurrentSelcet != null)
                {
                    m_kCurrentSelcet.SetActive(false);
                }

                m_kCurrentSelcet = subRC.Get("Image_Select");
                m_kCurrentSelcet.SetActive(true);

                SelectHeadPic(objectIt.Key, bIsUsing);

            });

            m_kToggleHeadPicDic.Add(objectIt.Key, toggleTab);
        }
    }

    /// <summary>
    /// The same ordering and button-state rules as SelectFrame apply. It writes only
    /// Image_HeadPicture, so the header image Image_HeadPic keeps showing the equipped icon.
    /// </summary>
    private void SelectHeadPic(int iHeadPicID,bool isusing)
    {
        m_iSelectHeadPicID = iHeadPicID;

        var kSelectData = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_iSelectHeadPicID);
        if (kSelectData == null)
        {
            return;
        }


        Sprite kSprite = UIManager.Instance.GetImageSprite(kSelectData.kAssetName, "DynUI_PlayerPic");
        m_kRcScript.Get("Image_HeadPicture").GetComponent<Image>().sprite = kSprite;

        m_kRcScript.Get("Text_HeadPicName").GetComponent<Text>().text = kSelectData.kName;

        if (!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterHeadIconList.Contains(m_iSelectHeadPicID) && iHeadPicID != 0)
        {
            m_kButtonUseHeadPic.GetComponent<Button>().interactable = true;
            m_kButtonUseHeadPic.transform.GetChild(0).GetComponent<Text>().text = "获取";
            return;
        }

        if(isusing)
        {
            m_kButtonUseHeadPic.GetComponent<Button>().interactable = false;
            m_kButtonUseHeadPic.transform.GetChild(0).GetComponent<Text>().text = "使用中";

        }
        else
        {
            m_kButtonUseHeadPic.GetComponent<Button>().interactable = true;
            m_kButtonUseHeadPic.transform.GetChild(0).GetComponent<Text>().text = "使用";
        }
    }

    /// <summary>
    /// The fields below are filled in Start or by the grid builders.
    /// </summary>
    private GameObject m_kButtonReturn;

    private GameObject m_kButtonPlayerName;
    private GameObject m_kButtonHeadPic;
    private GameObject m_kButtonHeadFrame;
   

    /// <summary>
    /// Highlighted IDs, which may differ from the equipped ones; each grid rebuild resets them to
    /// the equipped values.
    /// </summary>
    private int m_iSelectFrameID;
    private int m_iSelectHeadPicID;

    private GameObject m_kButtonUseName;
    private GameObject m_kButtonUseHeadPic;
    /// <summary>
    /// Tab index taken from p[0] and read only by Start.
    /// </summary>
    private int m_iPlanelNum;
    /// <summary>
    /// Held as a Button, unlike the other use buttons, which are kept as GameObjects.
    /// </summary>
    private Button m_kButtonUseFrame;
    /// <summary>
    /// Image_Select of the highlighted head-icon toggle, compared by reference in the click
    /// handlers to detect a repeat click.
    /// </summary>
    private GameObject m_kCurrentSelcet;
    /// <summary>
    /// Image_Select of the highlighted frame toggle; MainStorSkipFrame and the frame click handlers
    /// switch it off before moving it.
    /// </summary>
    private GameObject m_kCurrentSelcetFrame;

}
