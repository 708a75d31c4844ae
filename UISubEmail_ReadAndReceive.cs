/*
 * Shows one email in a detail window opened from the mail list, with p[0] the email and p[1] its
 * index in the user's email list. Start fills in the title, the body and one pooled row per
 * reward, and asks the server to mark the email read if it isn't already. The receive and delete
 * buttons send requests keyed by that index. The window closes itself when an accept or delete
 * result event arrives.
 */
using Common;
using AutoGen;
using Protocol;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class UISubEmail_ReadAndReceive : UIBase
{
    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] and p[1] are cast directly, so callers must pass an ST_EMAIL_ITEM and a boxed int
        // in that order.
        ST_EMAIL_ITEM kEmailIteminfo = (ST_EMAIL_ITEM)p[0];
        m_kEmailIteminfo = kEmailIteminfo;
        m_iEmailIndex = (int)p[1];

        // Sender id 0 labels the mail as system mail; any other id labels it as friend mail.
        m_kRcScript.Get("Text_EmailType").GetComponent<Text>().text = kEmailIteminfo.SenderID == 0 ? "系统邮件" : "好友邮件";
        m_kRcScript.Get("Text_EmailTitle").GetComponent<Text>().text = kEmailIteminfo.Title;
        m_kRcScript.Get("Text_EmailContent").GetComponent<Text>().text = kEmailIteminfo.Content;
        m_kRcScript.Get("Content_Asset").SetActive(kEmailIteminfo.RewardItemMap.Count != 0);
        m_kRcScript.Get("Text_NoAsset").SetActive(kEmailIteminfo.RewardItemMap.Count == 0);
        // Text_NoAsset is visible only when there are no rewards, and then it shows 无.
        m_kRcScript.Get("Text_NoAsset").GetComponent<Text>().text = kEmailIteminfo.RewardItemMap.Count == 0 ? "无" : "已领取";

        // Each reward pair is an asset id and an amount; the id picks the icon and the amount is
        // shown as text.
        foreach (KeyValuePair<int, int> kRewardItem in kEmailIteminfo.RewardItemMap)
        {
            GameObject kRewardAssetItems = ObjectPool.Instance.Fetch("UISubEmail_ReadAndReceive_AssetItem", "uiprefab");
            kRewardAssetItems.transform.SetParent(m_kRcScript.Get("Content_Asset").transform, false);
            ReferenceCollector rc = kRewardAssetItems.transform.GetComponent<ReferenceCollector>();
            rc.Get("Text_Num").GetComponent<Text>().text = kRewardItem.Value.ToString();
            UILib.SetAssetItemIcon(rc.Get("Image_Icon").GetComponent<Image>(), kRewardItem.Key);
        }

        m_kButton_Receive = m_kRcScript.Get("Button_Receive").GetComponent<Button>();
        m_kButton_Receive.gameObject.SetActive(kEmailIteminfo.RewardItemMap.Count != 0);
        // Already accepted rewards leave the button visible but disabled.
        m_kButton_Receive .interactable = !kEmailIteminfo.IsAccept;
        m_kButton_Receive.onClick.AddListener(onClickButtonReceive);
        m_kButton_Delete = m_kRcScript.Get("Button_Delete").GetComponent<Button>();
        m_kButton_Delete.onClick.AddListener(onClickButton_Delete);
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);

        EventLib.AddListener<int>(EmailHelper_Event.RltReadEmail, onEventCallBack_RltReadEmail);
        EventLib.AddListener<int>(EmailHelper_Event.RltAcceptEmail, onEventCallBack_RltAcceptEmail);
        EventLib.AddListener<int>(EmailHelper_Event.RltDeleteEmail, onEventCallBack_RltDeleteEmail);

        // Read is requested on open only while the email is unread.
        if (!m_kEmailIteminfo.IsRead)
        {
            Client2GameServer_ReqReadEmail_Sender kSender = new Client2GameServer_ReqReadEmail_Sender();
            kSender.m_kMessage.EmailIndex = m_iEmailIndex;
            kSender.Send(NetHelper.GetGameServerSession());
        }

    }

    /// <summary>
    /// The index argument isn't compared with m_iEmailIndex; any delete result closes the window.
    /// </summary>
    private void onEventCallBack_RltDeleteEmail(int obj)
    {
        End();
    }

    private void onClickButton_Delete()
    {
        // The accept request for unaccepted rewards is sent before the delete request, both with
        // the same index, in that order.
        if (!m_kEmailIteminfo.IsAccept)
        {
            onClickButtonReceive();
        }

        Client2GameServer_ReqDeleteEmail_Sender kSender = new Client2GameServer_ReqDeleteEmail_Sender();
        kSender.m_kMessage.EmailIndex = m_iEmailIndex;
        kSender.Send(NetHelper.GetGameServerSession());

    }

    private void onClickButton_Return()
    {
        End();
    }

    private void onEventCallBack_RltAcceptEmail(int obj)
    {
        // As with deletes, any accept result closes the window, whatever its index.
        m_kButton_Receive.interactable = !m_kEmailIteminfo.IsAccept;
        End();
    }

    /// <summary>
    /// Registered and removed along with the others, but does nothing.
    /// </summary>
    private void onEventCallBack_RltReadEmail(int iEmailIndex)
    {
    }
    /// <summary>
    /// Closes only when the email is already read; otherwise returns without effect.
    /// </summary>
    private void onClickButtonEnter()
    {
        if (m_kEmailIteminfo.IsRead)
        {
            End();
            return;
        }
    }

    private void onClickButtonReceive()
    {
        Client2GameServer_ReqAcceptEmail_Sender kSender = new Client2GameServer_ReqAcceptEmail_Sender();
        kSender.m_kMessage.EmailIndex = m_iEmailIndex;
        kSender.Send(NetHelper.GetGameServerSession());
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        EventLib.RemoveListener<int>(EmailHelper_Event.RltDeleteEmail, onEventCallBack_RltDeleteEmail);
        EventLib.RemoveListener<int>(EmailHelper_Event.RltReadEmail, onEventCallBack_RltReadEmail);
        EventLib.RemoveListener<int>(EmailHelper_Event.RltAcceptEmail, onEventCallBack_RltAcceptEmail);
        m_kButton_Receive.onClick.RemoveListener(onClickButtonReceive);
        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
        m_kButton_Delete.onClick.RemoveListener(onClickButton_Delete);

        // Removes the reward rows that Start added under Content_Asset.
        UIManager.ClearChildren(m_kRcScript.Get("Content_Asset"));

        base.End();
    }

    /// <summary>
    /// Kept so the handlers read IsRead and IsAccept as they are when each one runs.
    /// </summary>
    ST_EMAIL_ITEM m_kEmailIteminfo;
    int m_iEmailIndex;

    Button m_kButton_Receive;
    Button m_kButton_Return;
    Button m_kButton_Delete;
}
