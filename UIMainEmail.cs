/*
 * Shows the player's mail list one tab at a time, tab 0 for system mail and tab 1 for friend mail,
 * matched by casting each email's EmailType to int. The list comes from the user's role data and
 * is rebuilt by RefreshEmails from pooled row objects, which m_kUISubEmailItemDic keys by their
 * index in that list. Server results arrive as EmailHelper events. Per-email read and accept
 * results patch one row when it is on screen, while deletes, bulk actions and new mail rebuild the
 * whole list. Clicking a row opens UISubEmail_ReadAndReceive with the email and its index.
 */
using Common;
using Google.Protobuf.Collections;
using Protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.CompilerServices;
using AutoGen;

public class UIMainEmail : UIBase
{
    /// <summary>
    /// Tab buttons in tab-index order; position 0 must be the system tab because this index is
    /// compared with EmailType.
    /// </summary>
    private List<GameObject> m_kSelectButtonList = new List<GameObject>();
    /// <summary>
    /// Maps an index in m_EmailItemList to the row built for it; holds only rows of the current
    /// tab, as of the last rebuild.
    /// </summary>
    private Dictionary<int, GameObject> m_kUISubEmailItemDic = new Dictionary<int, GameObject>();
    private int m_iSelectButton;
    private GameObject m_kEmailsContent;
    private GameObject m_kButton_GetAllItem;
    private GameObject m_kButton_DeleteReaded;
    private GameObject m_kButton_Return;
    /// <summary>
    /// Holds the same collection instance as the role data, so changes made to it elsewhere show up
    /// on the next refresh.
    /// </summary>
    private RepeatedField<ST_EMAIL_ITEM> m_EmailItemList;

    private GameObject m_kButton_SystemEmail;
    private GameObject m_kButton_FriendEmail;
    
    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kEmailsContent = m_kRcScript.Get("Content");
        m_kButton_GetAllItem = m_kRcScript.Get("Button_GetAllItem");
        m_kButton_GetAllItem.GetComponent<Button>().onClick.AddListener(onClickButton_GetAllItem);
        m_kButton_DeleteReaded = m_kRcScript.Get("Button_DeleteReaded");
        m_kButton_DeleteReaded.GetComponent<Button>().onClick.AddListener(onClickButton_DeleteReaded);
        m_kButton_Return = m_kRcScript.Get("Button_Return");
        m_kButton_Return.GetComponent<Button>().onClick.AddListener(onClickButton_Return);

        m_kButton_SystemEmail = m_kRcScript.Get("Button_SystemEmail");
        m_kButton_FriendEmail = m_kRcScript.Get("Button_FriendEmail");
        // Each tab gets a callback returning true and that type's unread count from
        // AssetDirtyManager; both are removed by button in End.
        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kButton_SystemEmail, () => { return (true, AssetDirtyManager.Instance.m_iUnreadEmail_System); });
        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kButton_FriendEmail, () => { return (true, AssetDirtyManager.Instance.m_iUnreadEmail_Friend); });

        m_kSelectButtonList.Add(m_kButton_SystemEmail);
        m_kSelectButtonList.Add(m_kButton_FriendEmail);

        m_iSelectButton = 0;
        for(int i = 0; i < m_kSelectButtonList.Count; i++)
        {
            // Copied per iteration so each tab's lambda passes its own index.
            int iSelect = i;
            m_kSelectButtonList[i].transform.GetChild(1).gameObject.SetActive(i == m_iSelectButton);
            m_kSelectButtonList[i].GetComponent<Button>().onClick.AddListener(()=> 
            {
                // This sound plays on every tab click; onClickButton_Select plays another one only
                // when the tab actually changes.
                AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
                onClickButton_Select(iSelect); 
            });
        }

        m_EmailItemList = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.EmailItemList;

        EventLib.AddListener<int>(EmailHelper_Event.RltReadEmail, onEventCallBack_RltReadEmail);
        EventLib.AddListener<int>(EmailHelper_Event.RltDeleteEmail, onEventCallBack_RltDeleteEmail);
        EventLib.AddListener<int>(EmailHelper_Event.RltAcceptEmail, onEventCallBack_RltAcceptEmail);
        EventLib.AddListener(EmailHelper_Event.RltAutoDeleteEmail, onEventCallBack_RltAutoDeleteEmail);
        EventLib.AddListener(EmailHelper_Event.RltAutoAcceptEmail, onEventCallBack_RltAutoAcceptEmail);
        EventLib.AddListener<ST_EMAIL_ITEM>(EmailHelper_Event.RltNotifyReceivedEmail, onEventCallBack_RltNotifyReceivedEmail);
        // Starts false; onClickButton_GetAllItem sets it and the bulk-accept result clears it.
        m_bIsAutoAcceptAsset = false;
        RefreshEmails();
    }

    private void onEventCallBack_RltDeleteEmail(int obj)
    {
        RefreshEmails();
    }

    private void onEventCallBack_RltAutoDeleteEmail()
    {
        RefreshEmails();
    }

    private void onEventCallBack_RltAutoAcceptEmail()
    {
        // Clears the pending bulk-accept flag before rebuilding.
        m_bIsAutoAcceptAsset = false;
        RefreshEmails();
    }

    private void onClickButton_DeleteReaded()
    {
        // Nothing is sent when there is no mail of any type; otherwise the request names the
        // current tab's type.
        if (m_EmailItemList.Count == 0)
        {
            return;
        }

        Client2GameServer_ReqAutoDeleteEmail_Sender kSender = new Client2GameServer_ReqAutoDeleteEmail_Sender
        {
            m_kMessage = { EmailType = (m_iSelectButton == 0 ? EMAIL_TYPE.EtSystem : EMAIL_TYPE.EtFriend) }
        };
        kSender.Send(NetHelper.GetGameServerSession());
    }
    private void onClickButton_GetAllItem()
    {
        if(m_EmailItemList.Count == 0)
        {
            LogTipsManager.Instance.AddTipsContent("没有附件可领取");
            return;
        }

        m_bIsAutoAcceptAsset = false;
        // Scans every email of either type and stops at the first one not yet accepted; if all are
        // accepted, no request is sent.
        for(int i = 0; i < m_EmailItemList.Count; i++)
        {
            if (m_EmailItemList[i].IsAccept == false)
            {
                m_bIsAutoAcceptAsset = true;
                break;
            }
        }

        if (!m_bIsAutoAcceptAsset)
        {
            LogTipsManager.Instance.AddTipsContent("没有可领取的附件");
            return;
        }

        Client2GameServer_ReqAutoAcceptEmail_Sender kSender = new Client2GameServer_ReqAutoAcceptEmail_Sender
        {
            m_kMessage = { EmailType = (m_iSelectButton == 0 ? EMAIL_TYPE.EtSystem : EMAIL_TYPE.EtFriend) }
        };
        kSender.Send(NetHelper.GetGameServerSession());

    }
    private void onEventCallBack_RltAcceptEmail(int iEmailIndex)
    {
        // An index that isn't on screen, such as an email on the other tab, falls back to a full
        // rebuild.
        if (!m_kUISubEmailItemDic.TryGetValue(iEmailIndex, out GameObject kEmailGameObject))
        {
            RefreshEmails();
            return;
        }
        // Read from the shared list when the event arrives, so the row shows the state after the
        // server result.
        ST_EMAIL_ITEM kEmailIteminfo = m_EmailItemList[iEmailIndex];

        ReferenceCollector rc = kEmailGameObject.transform.GetComponent<ReferenceCollector>();
        rc.Get("Image_Attachment").SetActive(!kEmailIteminfo.IsAccept);
    }

    private void onEventCallBack_RltNotifyReceivedEmail(ST_EMAIL_ITEM obj)
    {
        RefreshEmails();
    }

    private void onEventCallBack_RltReadEmail(int iEmailIndex)
    {
        // Same pattern as the accept result: patch the one row when it is shown, otherwise
        // rebuild.
        if (!m_kUISubEmailItemDic.TryGetValue(iEmailIndex, out GameObject kEmailGameObject))
        {
            RefreshEmails();
            return;
        }
        ST_EMAIL_ITEM kEmailIteminfo = m_EmailItemList[iEmailIndex];

        ReferenceCollector rc = kEmailGameObject.transform.GetComponent<ReferenceCollector>();
        rc.Get("Image_Readed").SetActive(kEmailIteminfo.IsRead);
        rc.Get("Image_Unread").SetActive(!kEmailIteminfo.IsRead);
    }

    private void onClickButton_Return()
    {
        End();
    }

    private void onClickButton_Select(int iSelect)
    {
        // Clicking the already active tab does nothing.
        if(m_iSelectButton == iSelect)
        {
            return;
        }
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
        m_iSelectButton = iSelect;
        for (int i = 0; i < m_kSelectButtonList.Count; i++)
        {
            m_kSelectButtonList[i].transform.GetChild(1).gameObject.SetActive(i == m_iSelectButton);
        }
        RefreshEmails();
    }

    private void RefreshEmails()
    {
        // Listeners are removed before recycling because Fetch hands pooled objects out again, and
        // they would otherwise keep their old click handlers.
        foreach (KeyValuePair<int, GameObject> kUISubEmailItem in m_kUISubEmailItemDic)
        {
            kUISubEmailItem.Value.GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(kUISubEmailItem.Value);
        }
        m_kUISubEmailItemDic.Clear();

        // Stays true only when no email matches the current tab; it then shows the empty image and
        // hides both bulk buttons.
        bool isEmail = true;

        // Walks the list from the end, and each row is appended under the content, so later list
        // entries appear first. With types [0,1,0] on tab 0, rows for indices 2 then 0 are built
        // and stored under keys 2 and 0.
        for (int iEmailIndex = m_EmailItemList.Count - 1; iEmailIndex >= 0; iEmailIndex--)
        {
            if ((int)m_EmailItemList[iEmailIndex].EmailType == m_iSelectButton)
            {
                isEmail = false;
                ST_EMAIL_ITEM kEmailIteminfo = m_EmailItemList[iEmailIndex];
                // These captured copies give each row's click lambda its own email and index.
                int kEmailIndex = iEmailIndex;
                GameObject kEmailGameObject = ObjectPool.Instance.Fetch("UISubEmail_Item", "uiprefab");
                kEmailGameObject.transform.SetParent(m_kEmailsContent.transform, false);
                kEmailGameObject.GetComponent<Button>().onClick.AddListener(() =>
                {
                    onClickButton_OpenEmailDetailes(kEmailIteminfo, kEmailIndex);
                });

                ReferenceCollector rc = kEmailGameObject.transform.GetComponent<ReferenceCollector>();
                rc.Get("Text_EmailTitle").GetComponent<Text>().text = kEmailIteminfo.Title;
                rc.Get("Text_ReceiveTime").GetComponent<Text>().text = TimerManager.TickToNowTimeDif(kEmailIteminfo.TimeTick);
                rc.Get("Image_Readed").SetActive(kEmailIteminfo.IsRead);
                rc.Get("Image_Unread").SetActive(!kEmailIteminfo.IsRead);
                // The attachment mark needs rewards to be present and not yet accepted.
                rc.Get("Image_Attachment").SetActive(kEmailIteminfo.RewardItemMap.Count != 0 && !kEmailIteminfo.IsAccept);

                m_kUISubEmailItemDic.Add(kEmailIndex, kEmailGameObject);
            }
        }
        m_kRcScript.Get("Image_NotEmail").SetActive(isEmail);
        m_kButton_GetAllItem.SetActive(!isEmail);
        m_kButton_DeleteReaded.SetActive(!isEmail);
    }

    /// <summary>
    /// Passes the email and its list index, in that order, as the detail window's p[0] and p[1].
    /// </summary>
    private void onClickButton_OpenEmailDetailes(ST_EMAIL_ITEM kEmailIteminfo, int kEmailIndex)
    {
        UIManager.Instance.CreateUI<UISubEmail_ReadAndReceive>(UI_LAYOUT.Normal, kEmailIteminfo, kEmailIndex);
    }

    /// <summary>
    /// Adds nothing beyond the base update.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // Detaches every event, dirty-mark and button listener added in Start, then recycles the
        // rows the same way RefreshEmails does.
        EventLib.RemoveListener<int>(EmailHelper_Event.RltDeleteEmail, onEventCallBack_RltDeleteEmail);
        EventLib.RemoveListener<int>(EmailHelper_Event.RltReadEmail, onEventCallBack_RltReadEmail);
        EventLib.RemoveListener<int>(EmailHelper_Event.RltAcceptEmail, onEventCallBack_RltAcceptEmail);
        EventLib.RemoveListener(EmailHelper_Event.RltAutoDeleteEmail, onEventCallBack_RltAutoDeleteEmail);
        EventLib.RemoveListener(EmailHelper_Event.RltAutoAcceptEmail, onEventCallBack_RltAutoAcceptEmail);
        EventLib.RemoveListener<ST_EMAIL_ITEM>(EmailHelper_Event.RltNotifyReceivedEmail, onEventCallBack_RltNotifyReceivedEmail);
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButton_SystemEmail);
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kButton_FriendEmail);

        m_kButton_Return.GetComponent<Button>().onClick.RemoveListener(onClickButton_Return);
        m_kButton_GetAllItem.GetComponent<Button>().onClick.RemoveListener(onClickButton_GetAllItem);
        m_kButton_DeleteReaded.GetComponent<Button>().onClick.RemoveListener(onClickButton_DeleteReaded);

        for (int i = 0; i < m_kSelectButtonList.Count; i++)
        {
            m_kSelectButtonList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        // Cleared so the tab list holds no button references after close.
        m_kSelectButtonList.Clear();

        foreach (KeyValuePair<int, GameObject> kUISubEmailItem in m_kUISubEmailItemDic)
        {
            kUISubEmailItem.Value.GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(kUISubEmailItem.Value);
        }
        m_kUISubEmailItemDic.Clear();

        base.End();
    }
    /// <summary>
    /// True while a bulk accept request is pending after at least one unaccepted email was found.
    /// </summary>
    bool m_bIsAutoAcceptAsset;
}
